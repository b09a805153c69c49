using System;

namespace FM.Core.Repositories
{
	/// <summary>
	/// In general we do not have a client for an organization and cannot ask to
	/// see what is the set <see cref="DateTime"/> for latest Lib-import. This interface provides an
	/// optimized way to retrieve data in this area for any kind of user.
	/// </summary>
	public interface ILibDatesProvider
    {
	    /// <summary>
	    /// Null means no import time is available for this patient.
	    /// </summary>
	    DateTime? LibUpdateTimeForPatient(Guid patientId);
	}
}
