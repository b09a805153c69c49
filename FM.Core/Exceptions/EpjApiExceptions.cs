namespace FM.Core.Exceptions
{
    using System.ServiceModel;
    using FM.Common.ClientServerApi.Faults;
    using FM.Common.DataModel.EpjApi;

    /// <summary>
    /// SkrivPasient (the EPJ API) failed; the fault carries the answer for the EPJ.
    /// </summary>
    public class SkrivPasientException : FaultException<SkrivPasientFault>
    {
        public SkrivPasientException(SkrivPasientSvar svar)
            : base(new SkrivPasientFault(svar), new FaultReason(svar.Feilmelding ?? "SkrivPasient failed"))
        {
        }
    }

    /// <summary>
    /// SkrivKorrespondanseInfo (the EPJ API) failed; the fault carries the answer for the EPJ.
    /// </summary>
    public class SkrivKorrespondanseInfoException : FaultException<SkrivKorrespondanseInfoFault>
    {
        public SkrivKorrespondanseInfoException(SkrivKorrespondanseInfoSvar svar)
            : base(new SkrivKorrespondanseInfoFault(svar), new FaultReason(svar.Feilmelding ?? "SkrivKorrespondanseInfo failed"))
        {
        }
    }

    /// <summary>
    /// LesVarerIBruk (the EPJ API) failed; the fault carries the answer for the EPJ.
    /// </summary>
    public class LesVarerIBrukException : FaultException<LesVarerIBrukFault>
    {
        public LesVarerIBrukException(LesVarerIBrukSvar svar)
            : base(new LesVarerIBrukFault(svar), new FaultReason(svar.Feilmelding ?? "LesVarerIBruk failed"))
        {
        }
    }
}
