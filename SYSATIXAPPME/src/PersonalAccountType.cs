/*
 * Plain data for a personal account type: keys, period type, transfer and balance limits, and its
 * SuperState associations.
 */
using System.Collections.Generic;

namespace SYSATIX.APP.ME
{
	public class PersonalAccountType
	{
		public decimal personalAccountSk { get; set; }
		public string code { get; set; }
		public string description { get; set; }
		public string periodType { get; set; }
		public string fiscalCalendarSk { get; set; }
		public double minimumTransfer { get; set; }
		public double maximumTransfer { get; set; }
		public double minimumBalance { get; set; }
		/// <summary>
		/// Starts empty, and neither constructor fills it.
		/// </summary>
		public List<SuperState> SuperStateAssociations = new List<SuperState> ();

		public PersonalAccountType ()
		{
		}

		/// <summary>
		/// Sets only the key, code and description; all other members keep their defaults.
		/// </summary>
		public PersonalAccountType (decimal personalAccountSk, string code, string description)
		{
			this.personalAccountSk = personalAccountSk;
			this.code = code;
			this.description = description;
		}
	}
}
