using FM.Client.Framework;
using FM.Common.ClientServerApi;
using System;

namespace FM.Client.Model
{
	public interface ISybevelService
	{
	    /// <summary>
	    /// Free medication text is processed for one patient; the SybevelOutput result arrives
	    /// through the callback.
	    /// </summary>
	    void ProcessMedicationText(Guid patientId, string medicationText, Action<IResult<SybevelOutput>> callback);
    }
}
