using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.DataModel;
using FM.Common.Framework;
using FM.Core.Repositories;

namespace FM.Core.AppServer.ReseptReport
{
    /// <summary>
    /// What the printed prescription forms read of a prescription besides its medication: the item
    /// itself and its prescriber (name, HPR number, specialities, role). The prescriber is the user
    /// the item names as prescriber, else the user printing it; the name and HPR number the
    /// prescription's own message carries come first.
    /// </summary>
    public abstract class VibItemViewerBase
    {
        private readonly IUserInformation userInformation;
        private readonly ICheckUserRoles checkUserRoles;
        private readonly IUserRepository userRepository;
        private readonly Lazy<User> doctor;

        protected VibItemViewerBase(IUserInformation userInformation, ICheckUserRoles checkUserRoles, IUserRepository userRepository, VibItem vibItem)
        {
            this.userInformation = userInformation;
            this.checkUserRoles = checkUserRoles;
            this.userRepository = userRepository;
            this.VibItem = vibItem;
            this.doctor = new Lazy<User>(() => vibItem.Prescriber?.Id != null ? this.userRepository.GetUserByUserId(vibItem.Prescriber.Id.Value) : this.userInformation.User);
        }

        public VibItem VibItem { get; }

        protected User Doctor => this.doctor.Value;

        public string DoctorName => this.VibItem.PrescriberName(this.Doctor?.ShowLastNameFirstInFullName ?? false) ?? this.Doctor?.FullName;

        public string DoctorHprId => this.VibItem.PrescriberHpr() ?? this.Doctor?.HprId;

        /// <summary>
        /// The display names of the prescriber's specialities.
        /// </summary>
        public IList<string> DoctorSpeciality => this.Doctor?.Specialities?.Where(x => !string.IsNullOrWhiteSpace(x.Speciality?.DN)).Select(x => x.Speciality.DN).ToList() ?? new List<string>();

        public string PrescriberRole => this.Doctor == null ? null : this.checkUserRoles.GetUserRoleDescription(this.Doctor);

        public DateTime? DischargeDate => this.VibItem.DischargeDate;

        public CodedString PrescriptionType => this.VibItem.PrescriptionType;

        public bool IsLib => this.VibItem.IsLib;

        public bool IsNib => this.VibItem.IsNib;

        /// <summary>
        /// When this version of the prescription was made.
        /// </summary>
        public DateTime RegistrationDate => this.VibItem.PrescriptionCreateTime;

        /// <summary>
        /// The precaution for taking the medication, as text.
        /// </summary>
        public string ForholdsregelVedInntak => this.VibItem.ForholdsRegel;

        public abstract string Amount { get; }
        public abstract string PackageSize { get; }
        public abstract string Dssn { get; }
        public abstract bool CanDoGenericSubstitution { get; }
        public abstract string Indication { get; }
        public abstract string Application { get; }
        public abstract int ReIteration { get; }
        public abstract string Unit { get; }
        public abstract ReimbursementKodeverkType ReimbursementType { get; }
        public abstract string ActiveIngredients { get; }
        public abstract string UsageText { get; }
        public abstract string Reason { get; }
        public abstract string Producer { get; }
        public abstract bool IsLegemiddelpakning { get; }
        public abstract bool IsLegemiddelMerkevare { get; }
        public abstract bool IsLegemiddelVirkestoff { get; }
        public abstract bool IsLegemiddelblanding { get; }
        public abstract bool IsFreeText { get; }
        public abstract CodedString PrescriptionGroup { get; }
        public abstract bool HasSlvApplication { get; }
    }

    /// <summary>
    /// The viewer of a LIB prescription (LibViewerWraper) with the services it reads through. NIB
    /// and FIB prescriptions have no viewer of their own among the parts.
    /// </summary>
    public class VibItemViewerProvider : IVibItemViewerProvider
    {
        private readonly IUserInformation userInformation;
        private readonly IUserRepository userRepository;
        private readonly ICheckUserRoles checkUserRoles;
        private readonly FM.Core.Businesslogic.Medication.ILegemiddelMapper legemiddelMapper;

        public VibItemViewerProvider(IUserInformation userInformation, IUserRepository userRepository, ICheckUserRoles checkUserRoles, FM.Core.Businesslogic.Medication.ILegemiddelMapper legemiddelMapper)
        {
            this.userInformation = userInformation;
            this.userRepository = userRepository;
            this.checkUserRoles = checkUserRoles;
            this.legemiddelMapper = legemiddelMapper;
        }

        public IVibItemViewer GetViewer(VibItem vibItem)
        {
            if (!vibItem.IsLib)
            {
                throw new NotSupportedException("Only LIB prescriptions have a viewer for the printed forms.");
            }

            return new LibViewerWraper(this.userInformation, this.userRepository, this.checkUserRoles, this.legemiddelMapper, vibItem);
        }
    }
}
