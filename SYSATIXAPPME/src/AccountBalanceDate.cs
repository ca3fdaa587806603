using System;

namespace SYSATIX.APP.ME
{
	/// <summary>
	/// A personal account's balance, in minutes, on one date.
	/// </summary>
	public class AccountBalanceDate
	{
		public DateTime date { get; set; }
		public double balance { get; set; }

		public AccountBalanceDate ()
		{
		}

		public AccountBalanceDate (DateTime date, double balance)
		{
			this.date = date;
			this.balance = balance;
		}
	}
}
