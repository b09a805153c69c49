/*
 * Builds an M911 request MsgHead from limited patient info, a responsible organisation and an int
 * compression setting. The alias selects PatientLimitedInfo from a separate data model namespace.
 */
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using PatientLimitedInfo = VALMEBEX.Common.DataModel.PatientLimitedInfo;

namespace FM.Core.Businesslogic.ReseptFormidler
{
    public interface IM911Generator
    {
        MsgHead RequestM911(PatientLimitedInfo patient, Organisation organisationResponsible, int compression);
    }
}
