/*
 * Holds a signed-in user's details: two customer endpoints, each with a certificate and password,
 * a database ID, employee identity, name, email, session settings, a PIN with its timestamp and an
 * encryption flag. The large constructor fills the connection and identity fields. IsTrainingUser,
 * IsAuthenticatedByDomain and lastNotificationDate are set afterward through their setter methods.
 */
using System;

namespace SYSATIX.APP.ME
{
	public class UserDetail
	{
		public string CustomerURL1 = string.Empty;

		public string CustomerURL2 = string.Empty;

		public string CustomerCertificate1 = string.Empty;

		public string CustomerCertificate2 = string.Empty;

		public string CustomerCertificatePassword1 = string.Empty;

		public string CustomerCertificatePassword2 = string.Empty;

		public int DatabaseID = 0;

		public decimal EmpSK = 0;

		public string EmpId = string.Empty;

		public int EmployeeIdKey = 0;

		public bool IsTrainingUser = false;

		public string FirstName = string.Empty;

		public string LastName = string.Empty;

		public string Email = string.Empty;

		public string FileUpdateURL = string.Empty;

		/// <summary>
		/// new DateTime() equals DateTime.MinValue, so a date that was never set compares earlier
		/// than any real date.
		/// </summary>
		public DateTime lastNotificationDate = new DateTime ();

		/// <summary>
		/// This and the other fields without initializers start as null, 0 or false, and no
		/// constructor sets them.
		/// </summary>
		public string password;

		public string userName;

		public string alias;

		public int SessionTimeout;

		public double WFMVersion;

		public bool IsAuthenticatedByDomain = false;

		public string PinCode;

		public DateTime PinCodeDateTime = new DateTime ();

		public string RSAPublicCertificate;

		public bool isEncrypted = false;

		public UserDetail ()
		{
		}

		/// <summary>
		/// Assigns each argument to the field of the same name; fields not in the list keep their
		/// initial values.
		/// </summary>
		public UserDetail (int DatabaseID, string CustomerURL1, string CustomerURL2, string CustomerCertificate1, string CustomerCertificate2, string CustomerCertificatePassword1, string CustomerCertificatePassword2, decimal EmpSK, string EmpId, int EmployeeIdKey, string FirstName, string LastName, string Email, string FileUpdateURL)
		{
			this.DatabaseID = DatabaseID;
			this.CustomerURL1 = CustomerURL1;
			this.CustomerURL2 = CustomerURL2;
			this.CustomerCertificate1 = CustomerCertificate1;
			this.CustomerCertificate2 = CustomerCertificate2;
			this.CustomerCertificatePassword1 = CustomerCertificatePassword1;
			this.CustomerCertificatePassword2 = CustomerCertificatePassword2;
			this.EmpSK = EmpSK;
			this.EmpId = EmpId;
			this.EmployeeIdKey = EmployeeIdKey;
			this.FirstName = FirstName;
			this.LastName = LastName;
			this.Email = Email;
			this.FileUpdateURL = FileUpdateURL;
		}

		/// <summary>
		/// The field is public, so this setter and the two below only assign the value.
		/// </summary>
		public void SetIsTrainingUser (bool IsTrainingUser)
		{
			this.IsTrainingUser = IsTrainingUser;
		}

		public void SetIsAuthenticatedByDomain (bool IsAuthenticatedByDomain)
		{
			this.IsAuthenticatedByDomain = IsAuthenticatedByDomain;
		}

		public void SetLastNotificationDate (DateTime lastNotificationDate)
		{
			this.lastNotificationDate = lastNotificationDate;
		}
	}
}
