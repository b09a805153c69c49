/*
 * Adds the institution's setting columns to InstitutionConfigurationEntity, one private field and
 * one mapped property per column. Each setter writes only when the new value differs from the
 * stored one, and brackets the write with the class's SendPropertyChanging and
 * SendPropertyChanged. That is how the DataContext tracking a loaded row learns which settings
 * changed, so SubmitChanges updates those columns only. The DbType of each Column attribute
 * follows the column: Bit NOT NULL maps to bool, nullable Int to int?, and NVarChar to string.
 */
namespace FM.Core.Repositories.Impl
{
    using System.Data.Linq.Mapping;

    /// <summary>
    /// The institution's settings that InstitutionRepository stores beside its name, identifiers and address: the
    /// certificates, the e-mail address, the prescription intermediary switch, the chart printout, the list
    /// variants, the VIB confirmation switches, the HelseId client, the discharge timeout and the PLL availability.
    /// </summary>
    public partial class InstitutionConfigurationEntity
    {
        /// <summary>
        /// These fields are named in the Storage settings below, so LINQ to SQL fills them directly
        /// when loading a row. This bypasses the setters, and loading raises no change events. On a
        /// new entity the bool fields start false, the int field 0 and the others null until set.
        /// </summary>
        private string _EncryptionCertificateThumbprint;
        private string _SigningCertificateThumbprint;
        private string _EMailAddress;
        private bool _RfEnabled;
        /// <summary>
        /// Nullable because the column allows NULL; null and 0 are different stored values.
        /// </summary>
        private int? _KurvePrintoutVariant;
        private bool _IsKurvePrintModeDuplex;
        private bool _UseFENBENORVariantOfLibVib;
        private bool _UseFENBENORVariantOfLibHistorikk;
        private bool _IsReasonMandatoryWhenStopping;
        private bool _IsVibConfirmationEnabled;
        private bool _HasPreliminaryAdmissionVibConfirmation;
        private bool _HasAdmissionVibConfirmation;
        private bool _HasDischargeVibConfirmation;
        private string _HelseIdClientId;
        private string _HelseIdRedirectUri;
        private int? _PatientDischargeTimeout;
        private int _PllAvailability;

        /// <summary>
        /// The DbType caps the column at 100 characters, but the setter does not check length, so a
        /// longer value is accepted here and reaches the database unchecked at submit.
        /// </summary>
        [Column(Storage = "_EncryptionCertificateThumbprint", DbType = "NVarChar(100)")]
        public string EncryptionCertificateThumbprint
        {
            get { return this._EncryptionCertificateThumbprint; }
            set
            {
                // String != is ordinal and case-sensitive, so changing only the letter case counts
                // as a change and marks the row for update. Going from null to an empty string is
                // also a change.
                if (this._EncryptionCertificateThumbprint != value)
                {
                    this.SendPropertyChanging();
                    this._EncryptionCertificateThumbprint = value;
                    this.SendPropertyChanged("EncryptionCertificateThumbprint");
                }
            }
        }

        [Column(Storage = "_SigningCertificateThumbprint", DbType = "NVarChar(100)")]
        public string SigningCertificateThumbprint
        {
            get { return this._SigningCertificateThumbprint; }
            set
            {
                if (this._SigningCertificateThumbprint != value)
                {
                    this.SendPropertyChanging();
                    this._SigningCertificateThumbprint = value;
                    this.SendPropertyChanged("SigningCertificateThumbprint");
                }
            }
        }

        /// <summary>
        /// Unlike the two thumbprint columns, this column has no length limit.
        /// </summary>
        [Column(Storage = "_EMailAddress", DbType = "NVarChar(MAX)")]
        public string EMailAddress
        {
            get { return this._EMailAddress; }
            set
            {
                if (this._EMailAddress != value)
                {
                    this.SendPropertyChanging();
                    this._EMailAddress = value;
                    this.SendPropertyChanged("EMailAddress");
                }
            }
        }

        /// <summary>
        /// Bit NOT NULL means the column can't hold NULL, so a new entity submitted without setting
        /// this writes false. The same holds for the other bool settings below.
        /// </summary>
        [Column(Storage = "_RfEnabled", DbType = "Bit NOT NULL")]
        public bool RfEnabled
        {
            get { return this._RfEnabled; }
            set
            {
                if (this._RfEnabled != value)
                {
                    this.SendPropertyChanging();
                    this._RfEnabled = value;
                    this.SendPropertyChanged("RfEnabled");
                }
            }
        }

        /// <summary>
        /// Comparing int? with != is lifted: null to 0 counts as a change and raises both events,
        /// while null to null does not. For example, a row loaded with NULL and then given
        /// KurvePrintoutVariant = 0 is marked changed and submits 0.
        /// </summary>
        [Column(Storage = "_KurvePrintoutVariant", DbType = "Int")]
        public int? KurvePrintoutVariant
        {
            get { return this._KurvePrintoutVariant; }
            set
            {
                if (this._KurvePrintoutVariant != value)
                {
                    this.SendPropertyChanging();
                    this._KurvePrintoutVariant = value;
                    this.SendPropertyChanged("KurvePrintoutVariant");
                }
            }
        }

        [Column(Storage = "_IsKurvePrintModeDuplex", DbType = "Bit NOT NULL")]
        public bool IsKurvePrintModeDuplex
        {
            get { return this._IsKurvePrintModeDuplex; }
            set
            {
                if (this._IsKurvePrintModeDuplex != value)
                {
                    this.SendPropertyChanging();
                    this._IsKurvePrintModeDuplex = value;
                    this.SendPropertyChanged("IsKurvePrintModeDuplex");
                }
            }
        }

        [Column(Storage = "_UseFENBENORVariantOfLibVib", DbType = "Bit NOT NULL")]
        public bool UseFENBENORVariantOfLibVib
        {
            get { return this._UseFENBENORVariantOfLibVib; }
            set
            {
                if (this._UseFENBENORVariantOfLibVib != value)
                {
                    this.SendPropertyChanging();
                    this._UseFENBENORVariantOfLibVib = value;
                    this.SendPropertyChanged("UseFENBENORVariantOfLibVib");
                }
            }
        }

        [Column(Storage = "_UseFENBENORVariantOfLibHistorikk", DbType = "Bit NOT NULL")]
        public bool UseFENBENORVariantOfLibHistorikk
        {
            get { return this._UseFENBENORVariantOfLibHistorikk; }
            set
            {
                if (this._UseFENBENORVariantOfLibHistorikk != value)
                {
                    this.SendPropertyChanging();
                    this._UseFENBENORVariantOfLibHistorikk = value;
                    this.SendPropertyChanged("UseFENBENORVariantOfLibHistorikk");
                }
            }
        }

        [Column(Storage = "_IsReasonMandatoryWhenStopping", DbType = "Bit NOT NULL")]
        public bool IsReasonMandatoryWhenStopping
        {
            get { return this._IsReasonMandatoryWhenStopping; }
            set
            {
                if (this._IsReasonMandatoryWhenStopping != value)
                {
                    this.SendPropertyChanging();
                    this._IsReasonMandatoryWhenStopping = value;
                    this.SendPropertyChanged("IsReasonMandatoryWhenStopping");
                }
            }
        }

        /// <summary>
        /// Stored independently of the three Has...VibConfirmation columns below. Nothing in these
        /// setters ties them together, so any combination can be saved.
        /// </summary>
        [Column(Storage = "_IsVibConfirmationEnabled", DbType = "Bit NOT NULL")]
        public bool IsVibConfirmationEnabled
        {
            get { return this._IsVibConfirmationEnabled; }
            set
            {
                if (this._IsVibConfirmationEnabled != value)
                {
                    this.SendPropertyChanging();
                    this._IsVibConfirmationEnabled = value;
                    this.SendPropertyChanged("IsVibConfirmationEnabled");
                }
            }
        }

        [Column(Storage = "_HasPreliminaryAdmissionVibConfirmation", DbType = "Bit NOT NULL")]
        public bool HasPreliminaryAdmissionVibConfirmation
        {
            get { return this._HasPreliminaryAdmissionVibConfirmation; }
            set
            {
                if (this._HasPreliminaryAdmissionVibConfirmation != value)
                {
                    this.SendPropertyChanging();
                    this._HasPreliminaryAdmissionVibConfirmation = value;
                    this.SendPropertyChanged("HasPreliminaryAdmissionVibConfirmation");
                }
            }
        }

        [Column(Storage = "_HasAdmissionVibConfirmation", DbType = "Bit NOT NULL")]
        public bool HasAdmissionVibConfirmation
        {
            get { return this._HasAdmissionVibConfirmation; }
            set
            {
                if (this._HasAdmissionVibConfirmation != value)
                {
                    this.SendPropertyChanging();
                    this._HasAdmissionVibConfirmation = value;
                    this.SendPropertyChanged("HasAdmissionVibConfirmation");
                }
            }
        }

        [Column(Storage = "_HasDischargeVibConfirmation", DbType = "Bit NOT NULL")]
        public bool HasDischargeVibConfirmation
        {
            get { return this._HasDischargeVibConfirmation; }
            set
            {
                if (this._HasDischargeVibConfirmation != value)
                {
                    this.SendPropertyChanging();
                    this._HasDischargeVibConfirmation = value;
                    this.SendPropertyChanged("HasDischargeVibConfirmation");
                }
            }
        }

        /// <summary>
        /// Limited to 255 characters by its DbType, which is wider than the thumbprint columns;
        /// HelseIdRedirectUri below has no limit.
        /// </summary>
        [Column(Storage = "_HelseIdClientId", DbType = "NVarChar(255)")]
        public string HelseIdClientId
        {
            get { return this._HelseIdClientId; }
            set
            {
                if (this._HelseIdClientId != value)
                {
                    this.SendPropertyChanging();
                    this._HelseIdClientId = value;
                    this.SendPropertyChanged("HelseIdClientId");
                }
            }
        }

        [Column(Storage = "_HelseIdRedirectUri", DbType = "NVarChar(MAX)")]
        public string HelseIdRedirectUri
        {
            get { return this._HelseIdRedirectUri; }
            set
            {
                if (this._HelseIdRedirectUri != value)
                {
                    this.SendPropertyChanging();
                    this._HelseIdRedirectUri = value;
                    this.SendPropertyChanged("HelseIdRedirectUri");
                }
            }
        }

        /// <summary>
        /// Nullable like KurvePrintoutVariant, so a NULL in the row comes back as null rather than
        /// 0, and readers have to handle the missing value themselves.
        /// </summary>
        [Column(Storage = "_PatientDischargeTimeout", DbType = "Int")]
        public int? PatientDischargeTimeout
        {
            get { return this._PatientDischargeTimeout; }
            set
            {
                if (this._PatientDischargeTimeout != value)
                {
                    this.SendPropertyChanging();
                    this._PatientDischargeTimeout = value;
                    this.SendPropertyChanged("PatientDischargeTimeout");
                }
            }
        }

        /// <summary>
        /// Int NOT NULL, unlike the two nullable ints above. A row can't store NULL here, and a new
        /// entity submitted without a value writes 0.
        /// </summary>
        [Column(Storage = "_PllAvailability", DbType = "Int NOT NULL")]
        public int PllAvailability
        {
            get { return this._PllAvailability; }
            set
            {
                if (this._PllAvailability != value)
                {
                    this.SendPropertyChanging();
                    this._PllAvailability = value;
                    this.SendPropertyChanged("PllAvailability");
                }
            }
        }
    }
}
