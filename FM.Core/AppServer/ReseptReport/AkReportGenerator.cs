namespace FM.Core.AppServer.ReseptReport
{
    using System;
    using System.Collections.Generic;

    using FM.Common.DataModel;
    using FM.Common.Framework;
    using FM.Core.Repositories;

    /// <summary>
    /// The form of unsigned anticoagulant (AK) journal entries (WcfPrintService.GetUnsignedAkEntries): the draft
    /// entries whose control date lies in the period, for the given patients (all patients when none are given),
    /// under a header with the print date, the doctor's name, the institution and its PLO unit (sone, delsone,
    /// distrikt), as PloFormGenerator heads the PLO forms.
    /// </summary>
    public class AkReportGenerator : IAkReportGenerator
    {
        private readonly IVibItemRepository vibItemRepository;
        private readonly IUserRepository userRepository;
        private readonly IUserInformation userInformation;
        private readonly IClock clock;

        public AkReportGenerator(IVibItemRepository vibItemRepository, IUserRepository userRepository, IUserInformation userInformation, IClock clock)
        {
            this.vibItemRepository = vibItemRepository;
            this.userRepository = userRepository;
            this.userInformation = userInformation;
            this.clock = clock;
        }

        /// <summary>
        /// The EPJ API's print requests name no doctor (Guid.Empty): the form then carries the calling user's name.
        /// The unit header shows when any of sone, delsone or distrikt is given.
        /// </summary>
        public UnsignedAkEntryForm GenerateUnsignedReport(Guid doctorUserId, string institutionName, string institutionCity, string sone, string delsone, string distrikt, DateTime? controlDateStart, DateTime? controlDateEnd, List<Guid> patientIds)
        {
            return new UnsignedAkEntryForm
            {
                Entries = this.vibItemRepository.LoadUnsignedAkEntries(controlDateStart, controlDateEnd, patientIds),
                CurrentDate = this.clock.Today.ToLongDateString(),
                Username = this.userRepository.GetFullNameByUserId(doctorUserId != Guid.Empty ? doctorUserId : this.userInformation.UserId),
                InstitutionName = institutionName,
                InstitutionCity = institutionCity,
                Sone = sone,
                Delsone = delsone,
                Distrikt = distrikt,
                ShowUnitHeader = !string.IsNullOrWhiteSpace(sone) || !string.IsNullOrWhiteSpace(delsone) || !string.IsNullOrWhiteSpace(distrikt)
            };
        }
    }
}
