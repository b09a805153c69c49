
namespace FM.Common.DataModel
{
    /// <summary>
    /// Explicit values starting at 1, so zero is not a defined use case.
    /// </summary>
    public enum ArItemUseCase
    {
        /// <summary>
        /// <![CDATA[ "InstituertAv": En forskriver ]]>
        /// </summary>
        InstituertAv = 1,
        /// <summary>
        /// <![CDATA[ "Rekvirent3": En forskriver ]]>
        /// </summary>
        Rekvirent3 = 2,
        /// <summary>
        /// <![CDATA[ Personell i helsetjenesten hos Plo ]]>
        /// </summary>
        PloUnit = 3,
        /// <summary>
        /// Velger Reseptholder for faks recipe
        /// </summary>
        FaxReseptRecipient = 4,
        /// <summary>
        /// Velger en forskriver som er faksets avsender
        /// </summary>
        Forskriver = 5,
        SearchForInstitutedBy = 6,
        SearchForPlo = 7,
        SearchForFaxReseptRecipient = 8,
        SearchFor3Rekvirent = 9,
        SearchForPrescriber = 10,
        DialogMeldingReceiver = 11
    }
}
