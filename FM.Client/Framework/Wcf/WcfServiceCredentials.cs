/*
 * Holds a user name and password that can be replaced after construction, and orders credential
 * pairs by ordinal user name first, then password.
 */
using System;

namespace FM.Client.Framework.Wcf
{
	public class WcfServiceCredentials : IWcfServiceCredentials, IComparable<IWcfServiceCredentials>
	{
		public string UserName { get; private set; }
		public string Password { get; private set; }

		public WcfServiceCredentials(string userName, string password)
		{
			SetCredentials(userName, password);
		}

		public void SetCredentials(string userName, string password)
		{
			UserName = userName;
			Password = password;
		}

		public int CompareTo(IWcfServiceCredentials other)
		{
			var userNameComparison = String.CompareOrdinal(UserName, other.UserName);
			// Password only breaks ties: ("a","z") sorts before ("b","a") because the user names
			// already differ; other must not be null.
			return userNameComparison == 0 ? String.CompareOrdinal(Password, other.Password) : userNameComparison;
		}
	}
}
