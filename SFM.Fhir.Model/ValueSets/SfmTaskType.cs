using System.ComponentModel;

namespace SFM.Fhir.Model.ValueSets
{
    /// <summary>
    /// Enum for the different types on SFMTask's
    /// </summary>
    public enum SfmTaskType
    {
        /// <summary>
        /// Godkjenn LIB
        /// </summary>
        [Description("Godkjenn LIB")]
        AcceptLib = 1,
        /// <summary>
        /// Dobbeltsigner LIB
        /// </summary>
        [Description("Dobbeltsigner LIB")]
        DoubleSignLib = 2,
        /// <summary>
        /// Godkjenn kladd
        /// </summary>
        [Description("Godkjenn kladd")]
        AcceptDraft = 3,
        /// <summary>
        /// Send klargjort melding
        /// </summary>
        [Description("Send klargjort melding")]
        SendClarifyMessage = 4,
        /// <summary>
        /// Intervensjon
        /// </summary>
        [Description("Intervensjon")]
        Intervention = 5,
        /// <summary>
        /// Spørsmål fra apotek
        /// </summary>
        [Description("Spørsmål fra apotek")]
        QuestionFromPharmacy = 6,
        /// <summary>
        /// PLL kommentar
        /// </summary>
        [Description("PLL kommentar")]
        PllComment = 7,
        /// <summary>
        /// Endring på multidosepasient
        /// </summary>
        [Description("Endring på multidosepasient")]
        ChangeInMultidosePatient = 8,
        /// <summary>
        /// Ny multidosepakking
        /// </summary>
        [Description("Ny multidosepakking")]
        NewMultidosePackage = 9,
        /// <summary>
        /// Endring på pasient
        /// </summary>
        [Description("Endring på pasient")]
        ChangeInPatient = 10,
        /// <summary>
        /// Nytt varsel fra FEST
        /// </summary>
        [Description("Nytt varsel fra FEST")]
        NewAlertFromFest = 11,
        /// <summary>
        /// SFM har blitt oppdatert
        /// </summary>
        [Description("SFM har blitt oppdatert")]
        SfmHasBeenUpdated = 12,
        /// <summary>
        /// SFM planlegger nedetid
        /// </summary>
        [Description("SFM planlegger nedetid")]
        SfmPlansDowntime = 13,
        /// <summary>
        /// Feil ved sending til RF
        /// </summary>
        [Description("Feil ved sending til RF")]
        ErrorWhenSendingToRf = 14,
        /// <summary>
        /// Utleveringsmelding på papirresept
        /// </summary>
        [Description("Utleveringsmelding på papirresept")]
        DispensMessageForPaperResept = 15,
        /// <summary>
        /// Mottatt svar på Helfo-søknad
        /// </summary>
        [Description("Mottatt svar på Helfosøknad")]
        ReceivedAnswerForHelfoApplication = 16,
        /// <summary>
        /// Mottatt svar på SLV søknad
        /// </summary>
        [Description("Mottatt svar på søknad til SLV")]
        ReceivedAnswerForSlvApplication = 17,
        /// <summary>
        /// Melding til PLO
        /// </summary>
        [Description("Melding til PLO")]
        MessageToPlo = 18,
        /// <summary>
        /// Endring i legemiddelreaksjon
        /// </summary>
        [Description("Endring i legemiddelreaksjon")]
        ChangeInMedicationWarnings = 19,
        /// <summary>
        /// Ny MD lege påmeldt
        /// </summary>
        [Description("Ny MD lege påmeldt")]
        NewMdDoctorRegistered = 20,
        /// <summary>
        /// Revurderingsdato
        /// </summary>
        [Description("Revurderingsdato")]
        ReviewDate = 21,
        /// <summary>
        /// Endring i PID
        /// </summary>
        [Description("Endring i PID")]
        ChangeInPid = 22,
        /// <summary>
        /// Endring i HPR
        /// </summary>
        [Description("Endring i HPR")]
        ChangeInHpr = 23
    }
}
