using System.Collections.Generic;
namespace SYSATIX.APP.ME
{
	/// <summary>
	/// Balances shown as one group of the group allowance list.
	/// </summary>
	public class GroupBalance : List<PersonalAccountBalance>
	{
	}
}
