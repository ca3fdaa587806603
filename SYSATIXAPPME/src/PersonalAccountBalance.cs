/*
 * Holds one personal account's balance data: period bounds, start and stop balances, credits and
 * debits, and a list of dated balances. BalanceString reads only the first dated balance, treats
 * it as minutes and formats it as hours and minutes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SYSATIX.APP.ME.Resources;

namespace SYSATIX.APP.ME
{
	public class PersonalAccountBalance
	{
		public decimal personalAccountSK { get; set; }
		public string employeeSK { get; set; }
		public DateTime startPeriod { get; set; }
		public DateTime stopPeriod { get; set; }
		public double startBalance { get; set; }
		public double credits { get; set; }
		public double debits { get; set; }
		public double stopBalance { get; set; }
		public string code { get; set; }
		public string description { get; set; }
		public string lastUpdateDate { get; set; }
		public List<AccountBalanceDate> BalanceOnDate = new List<AccountBalanceDate> ();

		public PersonalAccountBalance ()
		{
		}

		/// <summary>
		/// Stores the date as text in the "dd-MM-yyyy hh:mm" pattern, where "hh" is the 12-hour
		/// clock hour. It then seeds BalanceOnDate with a single entry.
		/// </summary>
		public PersonalAccountBalance (decimal personalAccountSK, string code, string description, DateTime date, double balance)
		{
			this.personalAccountSK = personalAccountSK;
			this.code = code;
			this.description = description;
			this.lastUpdateDate = date.ToString ("dd-MM-yyyy hh:mm");
			var bal = new AccountBalanceDate (date, balance);
			this.BalanceOnDate.Add (bal);
		}

		/// <summary>
		/// Rounds the first balance to whole minutes and shows whole hours, then the minute part,
		/// so 135.4 gives 135 and then "2:15". An empty list gives "0:00", and a balance outside
		/// the int range makes Convert.ToInt32 throw.
		/// </summary>
		public string BalanceString {
			get {
				var balance = 0;
				if (BalanceOnDate.Count > 0) {
					balance = Convert.ToInt32 ((BalanceOnDate.First ().balance));
				}
				var balString = new TimeSpan (0, balance, 0); 
				var mins = balString.ToString ("mm");
				var hours = Math.Truncate (balString.TotalHours);
				return string.Format ("{0}:{1}", hours, mins);
			}
		}			
	}
}
