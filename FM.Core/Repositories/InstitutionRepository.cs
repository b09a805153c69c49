/*
 * Loads and stores the installation's institution configuration rows, turning each
 * InstitutionConfigurationEntity into an Institution. Convert pulls in three other sources: the
 * logo row named by LogoId, the HelseId client row stored under the same organization hierarchy
 * id, and the hyperlinks from the hyperlink repository. Save commits the row first and only then
 * passes the hyperlinks to that repository, so these are two separate commits. Logos live in their
 * own table, are referred to by id and can be deleted only while no institution uses them. Every
 * method opens a new data context.
 */
namespace FM.Core.Repositories
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using FM.Common.DataModel;
    using FM.Common.DataModel.MsgHead.V2006_05_24;
    using FM.Common.Utilities;
    using FM.Core.Repositories.Impl;

    /// <summary>
    /// The institutions of this installation (dbo.InstitutionConfiguration): each with its place in the organization
    /// hierarchy, identifiers (HER, RSH, ENH), address, settings, logo, hyperlinks (stored on its hierarchy node) and
    /// HelseId client.
    /// </summary>
    public class InstitutionRepository : IInstitutionRepository
    {
        private readonly IDataContextProvider dataContextProvider;
        /// <summary>
        /// Holds the hyperlinks, which are keyed by organization hierarchy id rather than by
        /// institution.
        /// </summary>
        private readonly IHyperlinkRepository hyperlinkRepository;

        public InstitutionRepository(IDataContextProvider dataContextProvider, IHyperlinkRepository hyperlinkRepository)
        {
            this.dataContextProvider = dataContextProvider;
            this.hyperlinkRepository = hyperlinkRepository;
        }

        public IList<Institution> GetAllInstitutions()
        {
            var db = dataContextProvider.GetNewDataContext();
            // ToList fetches every row first; Convert then runs its own logo, HelseId and
            // hyperlink lookups for each institution.
            return db.InstitutionConfigurationEntities.ToList().Select(entity => Convert(db, entity)).ToList();
        }

        public Institution GetInstitutionByOrganizationHierarchyId(Guid organizationHierarchyId)
        {
            // Find gives the first matching institution, or null.
            return Find(entity => entity.OrganizationHierarchyId == organizationHierarchyId);
        }

        public Institution GetInstitutionById(Guid institutionsId)
        {
            return Find(entity => entity.Id == institutionsId);
        }

        public Institution GetInstitutionByRshId(string rshId)
        {
            return Find(entity => entity.RshId == rshId);
        }

        /// <summary>
        /// The institution with one of the HER, RSH or ENH identifiers; with fallbackToFirst, the first institution
        /// when none has them.
        /// </summary>
        public Institution GetInstitutionByIdents(IList<Ident> idents, bool fallbackToFirst)
        {
            // Null idents and ids that are blank or whitespace are dropped before matching.
            var values = idents.Where(ident => ident != null && !string.IsNullOrWhiteSpace(ident.Id)).Select(ident => ident.Id).ToList();
            var db = dataContextProvider.GetNewDataContext();
            // Any value may match any of the three columns, and with several matching rows
            // FirstOrDefault picks one without a defined order. The fallback likewise takes an
            // unordered first row, and an empty table still gives null.
            var entity = db.InstitutionConfigurationEntities.FirstOrDefault(i => values.Contains(i.HerId) || values.Contains(i.RshId) || values.Contains(i.EnhId))
                         ?? (fallbackToFirst ? db.InstitutionConfigurationEntities.FirstOrDefault() : null);
            return entity == null ? null : Convert(db, entity);
        }

        /// <summary>
        /// Stores the institution (a new one when its id is unknown; an empty id gets a new one) and its
        /// hyperlinks on its hierarchy node.
        /// </summary>
        public void Save(Institution obj)
        {
            var db = dataContextProvider.GetNewDataContext();
            var entity = db.InstitutionConfigurationEntities.FirstOrDefault(i => i.Id == obj.InstitutionId);
            if (entity == null)
            {
                // Only a new institution with an empty id gets a generated one, which is written
                // back into obj so the caller sees it. A non-empty unknown id is inserted as it
                // is.
                if (obj.InstitutionId == Guid.Empty)
                {
                    obj.InstitutionId = SequentialGuid.NewGuid();
                }

                entity = new InstitutionConfigurationEntity { Id = obj.InstitutionId };
                db.InstitutionConfigurationEntities.InsertOnSubmit(entity);
            }

            entity.Name = obj.Name;
            entity.StreetAddress = obj.StreetAddress;
            entity.PostalCode = obj.PostalCode;
            entity.City = obj.City;
            entity.PhoneNumber = obj.PhoneNumber;
            entity.EMailAddress = obj.EMailAddress;
            entity.EnhId = obj.EnhId;
            entity.HerId = obj.HerId;
            entity.RshId = obj.RshId;
            entity.ReadStructureFromService = obj.ReadStructureFromService;
            entity.OrganizationHierarchyId = obj.OrganizationHierarchyId;
            // A null Logo clears LogoId; the logo image itself is stored by SaveInstitutionLogo,
            // not here.
            entity.LogoId = obj.Logo?.Id;
            entity.EncryptionCertificateThumbprint = obj.EncryptionCertificateThumbprint;
            entity.SigningCertificateThumbprint = obj.SigningCertificateThumbprint;
            entity.RfEnabled = obj.RfEnabled;
            // Stored as an int, and a null variant stays null; Convert casts it back to the enum.
            entity.KurvePrintoutVariant = (int?)obj.KurvePrintoutVariant;
            entity.IsKurvePrintModeDuplex = obj.IsKurvePrintModeDuplex;
            entity.UseFENBENORVariantOfLibVib = obj.UseFENBENORVariantOfLibVib;
            entity.UseFENBENORVariantOfLibHistorikk = obj.UseFENBENORVariantOfLibHistorikk;
            entity.IsReasonMandatoryWhenStopping = obj.IsReasonMandatoryWhenStopping;
            entity.IsVibConfirmationEnabled = obj.IsVibConfirmationEnabled;
            entity.HasPreliminaryAdmissionVibConfirmation = obj.HasPreliminaryAdmissionVibConfirmation;
            entity.HasAdmissionVibConfirmation = obj.HasAdmissionVibConfirmation;
            entity.HasDischargeVibConfirmation = obj.HasDischargeVibConfirmation;
            entity.HelseIdClientId = obj.HelseIdClientId;
            entity.HelseIdRedirectUri = obj.HelseIdRedirectUri;
            entity.PatientDischargeTimeout = obj.PatientDischargeTimeout;
            // The enum is stored as its int value and cast back in Convert.
            entity.PllAvailability = (int)obj.PllAvailability;
            // Committed before the hyperlinks, so a failure while saving them leaves the
            // institution row already stored.
            db.SubmitChanges();

            // Null Hyperlinks leaves the stored hyperlinks untouched, while an empty list is
            // passed on.
            if (obj.Hyperlinks != null)
            {
                // Keyed by the hierarchy node, so institutions on the same node load the same
                // hyperlinks.
                hyperlinkRepository.Save(obj.Hyperlinks, obj.OrganizationHierarchyId);
            }
        }

        public void DeleteInstitution(Guid institutionId)
        {
            var db = dataContextProvider.GetNewDataContext();
            var entity = db.InstitutionConfigurationEntities.FirstOrDefault(i => i.Id == institutionId);
            // An unknown id is ignored. Only the configuration row is removed; the logo row and
            // the hyperlinks stay.
            if (entity != null)
            {
                db.InstitutionConfigurationEntities.DeleteOnSubmit(entity);
                db.SubmitChanges();
            }
        }

        public IList<InstitutionLogo> GetAllInstitutionLogos()
        {
            var db = dataContextProvider.GetNewDataContext();
            return db.GetTable<InstitutionLogoEntity>().ToList().Select(logo => new InstitutionLogo(logo.Id, logo.Logo)).ToList();
        }

        public void SaveInstitutionLogo(InstitutionLogo logo)
        {
            var db = dataContextProvider.GetNewDataContext();
            var logos = db.GetTable<InstitutionLogoEntity>();
            // The caller chooses the logo id; when no row has it, a new row is inserted with that
            // id.
            var entity = logos.FirstOrDefault(l => l.Id == logo.Id);
            if (entity == null)
            {
                entity = new InstitutionLogoEntity { Id = logo.Id };
                logos.InsertOnSubmit(entity);
            }

            entity.Logo = logo.ImageData;
            db.SubmitChanges();
        }

        /// <summary>
        /// False when no logo has the id, or an institution still shows it.
        /// </summary>
        public bool DeleteInstitutionLogo(Guid logoId)
        {
            var db = dataContextProvider.GetNewDataContext();
            var logos = db.GetTable<InstitutionLogoEntity>();
            var entity = logos.FirstOrDefault(l => l.Id == logoId);
            // A logo still named by any institution's LogoId is kept, and the method gives false,
            // the same answer as for an unknown id.
            if (entity == null || db.InstitutionConfigurationEntities.Any(i => i.LogoId == logoId))
            {
                return false;
            }

            logos.DeleteOnSubmit(entity);
            db.SubmitChanges();
            return true;
        }

        public void SaveInstitutionHelseIdValues(Guid institutionId, string helseIdClientId, string helseIdRedirectUrl)
        {
            var db = dataContextProvider.GetNewDataContext();
            var entity = db.InstitutionConfigurationEntities.FirstOrDefault(i => i.Id == institutionId);
            // An unknown institution is ignored. Only the two columns on the institution row
            // change; the HelseId client row that Convert reads is not touched.
            if (entity != null)
            {
                entity.HelseIdClientId = helseIdClientId;
                entity.HelseIdRedirectUri = helseIdRedirectUrl;
                db.SubmitChanges();
            }
        }

        private Institution Find(System.Linq.Expressions.Expression<Func<InstitutionConfigurationEntity, bool>> predicate)
        {
            var db = dataContextProvider.GetNewDataContext();
            var entity = db.InstitutionConfigurationEntities.FirstOrDefault(predicate);
            return entity == null ? null : Convert(db, entity);
        }

        private Institution Convert(FmDataContext db, InstitutionConfigurationEntity entity)
        {
            // When LogoId is set but no logo row has that id, Logo comes out null.
            var logo = entity.LogoId.HasValue ? db.GetTable<InstitutionLogoEntity>().FirstOrDefault(l => l.Id == entity.LogoId.Value) : null;
            // Matched on the institution's organization hierarchy id, not its own id; the first of
            // several matches is used.
            var helseIdClient = db.HelseIdClientEntities.FirstOrDefault(c => c.OrganizationHierarcyId == entity.OrganizationHierarchyId);
            return new Institution
            {
                InstitutionId = entity.Id,
                Name = entity.Name,
                StreetAddress = entity.StreetAddress,
                PostalCode = entity.PostalCode,
                City = entity.City,
                PhoneNumber = entity.PhoneNumber,
                EMailAddress = entity.EMailAddress,
                EnhId = entity.EnhId,
                HerId = entity.HerId,
                RshId = entity.RshId,
                ReadStructureFromService = entity.ReadStructureFromService,
                OrganizationHierarchyId = entity.OrganizationHierarchyId,
                Hyperlinks = hyperlinkRepository.LoadAllbyOrganizationHierarchyId(entity.OrganizationHierarchyId),
                Logo = logo == null ? null : new InstitutionLogo(logo.Id, logo.Logo),
                EncryptionCertificateThumbprint = entity.EncryptionCertificateThumbprint,
                SigningCertificateThumbprint = entity.SigningCertificateThumbprint,
                RfEnabled = entity.RfEnabled,
                KurvePrintoutVariant = (KurvePrintoutVariants?)entity.KurvePrintoutVariant,
                IsKurvePrintModeDuplex = entity.IsKurvePrintModeDuplex,
                UseFENBENORVariantOfLibVib = entity.UseFENBENORVariantOfLibVib,
                UseFENBENORVariantOfLibHistorikk = entity.UseFENBENORVariantOfLibHistorikk,
                IsReasonMandatoryWhenStopping = entity.IsReasonMandatoryWhenStopping,
                IsVibConfirmationEnabled = entity.IsVibConfirmationEnabled,
                HasPreliminaryAdmissionVibConfirmation = entity.HasPreliminaryAdmissionVibConfirmation,
                HasAdmissionVibConfirmation = entity.HasAdmissionVibConfirmation,
                HasDischargeVibConfirmation = entity.HasDischargeVibConfirmation,
                HelseIdClientId = entity.HelseIdClientId,
                HelseIdRedirectUri = entity.HelseIdRedirectUri,
                HelseIdClientConfiguration = helseIdClient == null ? null : new HelseIdClientConfiguration(helseIdClient.Id, helseIdClient.ClientId, helseIdClient.ClientSecret, helseIdClient.AccessToken, helseIdClient.AccessTokenExpire),
                PatientDischargeTimeout = entity.PatientDischargeTimeout,
                PllAvailability = (PllAvailability)entity.PllAvailability,
            };
        }
    }
}
