/*
 * Builds and caches the reimbursement configuration for one prescribable object, and checks each
 * paragraph 2 reimbursement code against its conditions. GetConfig first writes patient, user,
 * institution and the hospital flag into the shared ConditionValidatorInputs. Initialize then
 * loads a new config only when none is cached or the object differs from the last one. Validation
 * runs only when a patient is given. ValidateReimbursementCodesBasedOnConditions reads the cached
 * config, so it needs a prior GetConfig; it also uses the user and patient last passed there.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using FM.Client.Model;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Common.ConditionValidators;
using FM.Common.DataModel;
using FM.Common.DataModel.Stds;
using FM.Common.Framework;
using M30 = FM.Common.DataModel.M30.V2013_10_08;
using VALMEBEX.Common.DataModel;

namespace FM.Client.ViewModel.HelperClasses.S15
{
    public class S15RefusjonConfigProvider : IS15RefusjonConfigProvider
    {
        /// <summary>
        /// The same instance goes to the refusjon provider and every condition validator, and
        /// GetConfig overwrites its fields on each call.
        /// </summary>
        public ConditionValidatorInputs ConditionValidatorInputs { get; set; }
        private S15RefusjonConfig s15Config;
        /// <summary>
        /// The object the cached config belongs to, compared with Equals to decide whether the
        /// cache still applies.
        /// </summary>
        private IPrescribableObject configLoadedForPrescribableItem;
        private readonly IConditionValidatorProvider conditionValidatorProvider;
        private readonly IRefusjonConfigProvider refusjonCfgProvider;
        private readonly IConfigurationService configurationService;
        private readonly IConditionValidationLogger logger;

        public S15RefusjonConfigProvider(
            IConditionValidatorProvider conditionValidatorProvider, 
            IRefusjonConfigProvider refusjonCfgProvider,
            IClock clock,
            IDevTestRegistryProvider devTestRegistryProvider,
            IConfigurationService configurationService)
        {
            this.refusjonCfgProvider = refusjonCfgProvider;
            this.configurationService = configurationService;
            this.conditionValidatorProvider = conditionValidatorProvider;

            var isEnabled = devTestRegistryProvider.LogConditionValidationDetailInS15;
            var path = devTestRegistryProvider.LogConditionValidationDetailPathAndFileName;
            // Detailed logging to the configured path happens only when the developer test setting
            // is on; otherwise a logger that does nothing is used.
            logger = isEnabled ? new DevTestConditionValidationLogger(clock, path) : (IConditionValidationLogger)new DoNothingConditionValidationLogger();
            ConditionValidatorInputs = new ConditionValidatorInputs { Logger = logger };
        }

        private void Initialize(IPrescribableObject prescribableObject, bool isForTemplate = false)
        {
            // On the first call the stored object is null, Equals returns false, and the already
            // empty cache is cleared again.
            if (!prescribableObject.Equals(configLoadedForPrescribableItem))
            {
                // If this prescribableObject was not the last used in this instance, set the saved config to null.
                // This is done to handle scenarios where this ViewModel may have been created for List S15 (where
                // more than one item is possible), and as the user changes the selected item in the list, the S15
                // applies to the newly selected item.  In most cases, S15 is created for one particular item.
                s15Config = null;
            }

            if (s15Config == null)
            {
                var cfgAndVilkar = refusjonCfgProvider.GetConfigAndVilkars(prescribableObject, ConditionValidatorInputs, isForTemplate);

                var config = cfgAndVilkar.Item1;
                var vilkar = cfgAndVilkar.Item2;

                // Conditions are keyed by Id, so two conditions sharing an Id make ToDictionary
                // throw; the codes are split into valid and invalid lists by the user's coding
                // system.
                s15Config = new S15RefusjonConfig
                {
                    Paragraph2Conditions = vilkar.ToDictionary(x => x.Id),
                    Paragraph2Codes = GetValidParagraph2Codes(config.Paragraph2RefCodes),
                    InvalidParagraph2Codes = GetInvalidParagraph2Codes(config.Paragraph2RefCodes),
                    IsParagraph2Available = config.IsParagraph2Available,
                    IsParagraph3AAvailable = config.IsParagraph3AAvailable,
                    IsParagraph3BAvailable = config.IsParagraph3BAvailable,
                    IsParagraph4Available = config.IsParagraph4Available,
                    IsHPrescriptionAvailable = config.IsHPrescriptionAvailable
                };

                // Recorded after the build, so a later call for an equal object reuses this config
                // even if the user has changed since.
                configLoadedForPrescribableItem = prescribableObject;
            }
        }

        private List<CV> GetInvalidParagraph2Codes(IEnumerable<IRefusjonskodeViewer> refCodes)
        {
            // With no user, ICPC is assumed; a code is invalid when it lacks the chosen system's
            // flag, so a code flagged neither ICPC nor ICD-10 is invalid for every user.
            var useIcpc = ConditionValidatorInputs.User == null || ConditionValidatorInputs.User.UseIcpc;
            var filteredRefCodes = refCodes.Where(code => (useIcpc && !code.IsIcpc) || (!useIcpc && !code.IsIcd10));
            return filteredRefCodes.Select(code => code.Refusjonskode).ToList();
        }

        private ObservableCollection<IRefusjonskodeViewer> GetValidParagraph2Codes(IEnumerable<IRefusjonskodeViewer> refCodes)
        {
            var useIcpc = ConditionValidatorInputs.User == null || ConditionValidatorInputs.User.UseIcpc;
            // The exact complement of GetInvalidParagraph2Codes: each code lands in one list or
            // the other.
            var filteredRefCodes = refCodes.Where(code => (useIcpc && code.IsIcpc) || (!useIcpc && code.IsIcd10));
            return new ObservableCollection<IRefusjonskodeViewer>(filteredRefCodes);
        }

        public S15RefusjonConfig GetConfig(IPrescribableObject prescribableObject, PatientLimitedInfo patient, 
            User user, InstitutedBy institutedBy, Institution institution, bool isForTemplate = false)
        {
            ConditionValidatorInputs.Patient = patient;
            ConditionValidatorInputs.User = user;
            ConditionValidatorInputs.InstitutedBy = institutedBy;
            ConditionValidatorInputs.Institution = institution;
            // The hospital flag is read anew on every call rather than cached.
            ConditionValidatorInputs.IsHospital = configurationService.LocalOrganizationIsHospital();

            Initialize(prescribableObject, isForTemplate);

            // Without a patient no condition check runs, so each code keeps whatever Valid flag it
            // already had.
            if (patient != null)
            {
                ValidateReimbursementCodesBasedOnConditions(institutedBy, institution);
            }

            return s15Config;
        }

        public void ValidateReimbursementCodesBasedOnConditions(InstitutedBy institutedBy, Institution institution)
        {
            ConditionValidatorInputs.InstitutedBy = institutedBy;
            ConditionValidatorInputs.Institution = institution;

            ConditionValidatorInputs.IsHospital = configurationService.LocalOrganizationIsHospital();

            logger.StartLog(ConditionValidatorInputs.User, ConditionValidatorInputs.Patient, institutedBy);

            foreach (var refCode in s15Config.Paragraph2Codes)
            {
                logger.RefusjonCodeStarting(refCode.DisplayName, refCode.IsIcd10, refCode.IsIcpc);
                // Each code starts valid and becomes invalid when any one of its conditions fails;
                // every condition is still checked, so each failure adds its own message and
                // failed condition.
                refCode.Valid = true;

                foreach (var vilkarId in refCode.RefVilkar)
                {
                    // A condition id not among the loaded conditions is skipped, so it cannot make
                    // the code invalid.
                    if (!s15Config.Paragraph2Conditions.ContainsKey(vilkarId))
                        continue;

                    var conditionValidator = conditionValidatorProvider.GetConditionValidator(
                        s15Config.Paragraph2Conditions[vilkarId], ConditionValidatorInputs);

                    var result = conditionValidator.ValidateWithUnstructuredConditions();

                    if (!result.Successful)
                    {
                        refCode.Valid = false;
                        refCode.AddValidationErrorMessage(result.ErrorMessage);
                        refCode.FailedConditions.Add(result.FailedCondition);
                    }
                }

                // Closes this code's log entry with the final result, after all of its conditions
                // have been checked.
                logger.RefusjonCodeFinshed(refCode.Valid);
            }

            logger.EndLog();
        }
    }
}
