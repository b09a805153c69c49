/*
 * Builds RefusjonConfig objects that say which reimbursement paragraphs and whether the
 * H-prescription option are available. Both public paths fetch refusjon codes from the refusjon
 * service and pass them through CreateConfig. GetConfigAndVilkars also runs the H-prescription
 * validator and returns the service's Vilkar list beside the config. CodedValueWithHeader is a
 * plain pair of a coded value and a header text.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using FM.Client.Model;
using FM.Client.ViewModel.HelperClasses.S15;
using FM.Common.ClientServerApi;
using FM.Common.ConditionValidators;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Common.Utilities;

namespace FM.Client.ViewModel.HelperClasses.Common
{
    public class RefusjonConfigProvider : IRefusjonConfigProvider
    {
        private readonly IRefusjonService refusjonService;
        private readonly IValidateForHPrescriptions validateForHPrescriptions;

        public RefusjonConfigProvider(IRefusjonService refusjonService, IValidateForHPrescriptions validateForHPrescriptions)
        {
            this.refusjonService = refusjonService;
            this.validateForHPrescriptions = validateForHPrescriptions;
        }

        public RefusjonConfig GetConfig(LegemiddelMerkevare legemiddelMerkevare)
        {
            // Wraps the single item so that both overloads share one service call.
            return GetConfig(new[] { legemiddelMerkevare });
        }

        public RefusjonConfig GetConfig(IEnumerable<LegemiddelMerkevare> legemiddelMerkevares)
        {
            var refusjonCodes = refusjonService.GetRefusjonCodes(legemiddelMerkevares.ToList());
            // No H-prescription validation runs here, so the config reports H-prescription
            // unavailable with null errors, and isPreparation is false.
            return CreateConfig(refusjonCodes, null, false);
        }

        private static RefusjonConfig CreateConfig(IEnumerable<IRefusjonCode> refusjonCodes, HPrescriptionValidationResult hPrescriptionValidation, bool isPreparation)
        {
            // Codes are wrapped as viewers and sorted by the code's DN. ToList runs the query
            // once, so Any and the config share the same list.
            var paragraph2RefCodes = refusjonCodes.Select(x => new RefusjonskodeViewer(x.Code, x.RefusjonsberettigetBruk)).OrderBy(x => x.Refusjonskode.DN).ToList();
            var hasParagraph2RefCodes = paragraph2RefCodes.Any();

            // Null validation counts as invalid. Errors are passed only when a validation exists
            // and failed, so a valid result gives null errors.
            var hPrescriptionIsValid = hPrescriptionValidation != null && hPrescriptionValidation.IsValid;
            var hPrescriptionValidationErrors = hPrescriptionValidation != null && !hPrescriptionIsValid ? hPrescriptionValidation.Errors : null;

            // Flags in order: paragraph 2 when any code exists, 3A always, 3B when there are no
            // codes or the object is a preparation, 4 always, then H-prescription validity.
            // Example: two codes for a brand product give 2 true and 3B false.
            return new RefusjonConfig(hasParagraph2RefCodes, true, !hasParagraph2RefCodes || isPreparation, true, hPrescriptionIsValid, paragraph2RefCodes, hPrescriptionValidationErrors);
        }

        public Tuple<RefusjonConfig, IList<Vilkar>> GetConfigAndVilkars(IPrescribableObject prescribableObject, ConditionValidatorInputs validatorInputs, bool isForTemplate = false)
        {
            var refusjonCodesAndVilkars = refusjonService.GetRefusjonCodesAndVilkars(prescribableObject);
            var validation = validateForHPrescriptions.CanIssueHPrescription(prescribableObject, validatorInputs, isForTemplate);

            // A Legemiddelblanding counts as a preparation, which keeps 3B available even when
            // codes exist.
            var config = CreateConfig(refusjonCodesAndVilkars.Item1, validation, prescribableObject is Legemiddelblanding);
            return new Tuple<RefusjonConfig, IList<Vilkar>>(config, refusjonCodesAndVilkars.Item2);
        }
    }

    public class RefusjonConfig
    {
        public RefusjonConfig(bool paragraph2Available, bool paragraph3AAvailable, bool paragraph3BAvailable, bool paragraph4Available, bool hPrescriptionsAvailable, List<RefusjonskodeViewer> paragraph2RefCodes, SortedSet<string> hPrescriptionErrors)
        {
            IsParagraph2Available = paragraph2Available;
            IsParagraph3AAvailable = paragraph3AAvailable;
            IsParagraph3BAvailable = paragraph3BAvailable;
            IsParagraph4Available = paragraph4Available;
            IsHPrescriptionAvailable = hPrescriptionsAvailable;
            // A null list is replaced by an empty one, so Paragraph2RefCodes starts non-null.
            Paragraph2RefCodes = paragraph2RefCodes ?? new List<RefusjonskodeViewer>();
            HPrescriptionValidationErrors = hPrescriptionErrors;
        }

        /// <summary>
        /// Unlike the other properties, this setter is public, so callers can replace the error set
        /// after construction.
        /// </summary>
        public SortedSet<string> HPrescriptionValidationErrors { get; set; }
        public bool IsParagraph2Available { get; private set; }
        public bool IsParagraph3AAvailable { get; private set; }
        public bool IsParagraph3BAvailable { get; private set; }
        public bool IsParagraph4Available { get; private set; }
        public bool IsHPrescriptionAvailable { get; private set; }
        public IEnumerable<IRefusjonskodeViewer> Paragraph2RefCodes { get; private set; }
    }

    public class CodedValueWithHeader
    {
        public CodedValueWithHeader() { }

        public CodedValue Value { get; set; }
        public string Header { get; set; }
    }
}
