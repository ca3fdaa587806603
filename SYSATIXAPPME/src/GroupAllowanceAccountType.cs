/*
 * Plain data holder with a decimal key, a code and a description.
 */
namespace SYSATIX.APP.ME
{
	public class GroupAllowanceAccountType
	{
		public decimal key { get; set; }
		public string code { get; set; }
		public string description { get; set; }
	}
}
