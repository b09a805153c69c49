/*
 * Fills and formats the column values of dynamic report rows, where each row pairs a view entity
 * with its list of deliveries. GetComputedColumnValues runs first and writes derived values back
 * onto each entity, mostly by converting the row's stored M1 message into a MsgHead and its
 * Resept. GetFormattedColumnValues then only reads entity fields and turns them into display
 * strings. Converted documents and resolved prescribers are cached in instance dictionaries, so
 * one instance keeps what it has already converted or looked up. Both loops periodically call the
 * cancellation service while they work.
 */
using FM.Common.ClientServerApi.DynamicReports;
using FM.Common.DataModel;
using static FM.Common.DataModel.CodingSystems;
using FM.Common.DataModel.DocumentConverter;
using FM.Common.DataModel.Forskrivning.V2013_10_08;
using FM.Common.DataModel.M1.V2013_10_08;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.DataModel.Reporting;
using FM.Common.DataModel.Stds;
using FM.Common.DataModel.Viewer;
using FM.Common.Framework.I18N;
using FM.Core.Framework.Compression;
using FM.Core.Repositories;
using FM.Core.Repositories.Impl;
using FM.Core.Utilities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using UtleveringsrapportFastlege = FM.Common.DataModel.M8.V2013_10_08.UtleveringsrapportFastlege;

namespace FM.Core.AppServer.DynamicReports
{
    /// <summary>
    /// Because formatting only reads entity fields, computed columns show empty or stale values
    /// unless GetComputedColumnValues has already run on the same row objects.
    /// </summary>
    public class ColumnValuesProvider : IGetColumnValues
    {
        /// <summary>
        /// Shared localisation instance that supplies the yes/no texts and the short date format
        /// for every formatted column.
        /// </summary>
        private static readonly I18NProperties I18N = I18NProperties.Instance;

        private readonly ICompressManager compressManager;

        private readonly ILegemiddelRepository legemiddelRepository;

        private readonly IRootDocumentConverter converter;

        private readonly ICodingSystems codingSystems;

        private readonly IProvidePrescriberInfo providePrescriberInfo;

        private readonly ICancelReportGeneration cancelReportGeneration;

        private readonly IVibItemRepository vibItemRepository;

        /// <summary>
        /// Keyed by the Guid given to the public ConvertM1Document; the private overload passes the
        /// row entity's Id. A key whose conversion gave no Resept keeps a null entry. Entries are
        /// never removed, so they live as long as this provider.
        /// </summary>
        private readonly Dictionary<Guid, Tuple<MsgHead, Resept, IOppfLegemiddel>> convertedDocumentsCache =
            new Dictionary<Guid, Tuple<MsgHead, Resept, IOppfLegemiddel>>();

        /// <summary>
        /// Handed to the prescriber info service on every lookup, so repeated prescriber ids within
        /// one provider can be answered from it.
        /// </summary>
        private readonly Dictionary<string, Prescriber> prescriberCache = new Dictionary<string, Prescriber>();

        /// <summary>
        /// Initializes a new instance of the <see cref="ColumnValuesProvider" /> class.
        /// </summary>
        /// <param name="compressManager">The compress manager.</param>
        /// <param name="legemiddelRepository">The legemiddel repository.</param>
        /// <param name="converter">The converter.</param>
        /// <param name="codingSystems">The coding systems.</param>
        /// <param name="providePrescriberInfo">The provide prescriber info.</param>
        /// <param name="cancelReportGeneration">The cancel report generation.</param>
        /// <param name="vibItemRepository">VIB item repository.</param>
        public ColumnValuesProvider(
            ICompressManager compressManager,
            ILegemiddelRepository legemiddelRepository,
            IRootDocumentConverter converter,
            ICodingSystems codingSystems,
            IProvidePrescriberInfo providePrescriberInfo,
            ICancelReportGeneration cancelReportGeneration,
            IVibItemRepository vibItemRepository)
        {
            this.compressManager = compressManager;
            this.legemiddelRepository = legemiddelRepository;
            this.converter = converter;
            this.codingSystems = codingSystems;
            this.providePrescriberInfo = providePrescriberInfo;
            this.cancelReportGeneration = cancelReportGeneration;
            this.vibItemRepository = vibItemRepository;
        }

        /// <summary>
        /// Gets the column value.
        /// </summary>
        /// <param name="reportId">The report id.</param>
        /// <param name="rowData">The row data.</param>
        /// <param name="column">The column.</param>
        /// <returns>Column value.</returns>
        public Column GetColumnValue(Guid reportId, Tuple<DynamicReportsViewEntity, List<Delivery>> rowData, ReportColumn column)
        {
            // Wraps the single column in a list and reuses the batch formatter. A row with no
            // entity makes the batch call return null, and that becomes an empty Column instead.
            var result = GetFormattedColumnValues(reportId, rowData, new List<ReportColumn> { column });
            return result == null ? new Column() : result.FirstOrDefault();
        }

        /// <summary>
        /// Gets the formatted column values.
        /// </summary>
        /// <param name="reportId">The report id.</param>
        /// <param name="rowData">The row data.</param>
        /// <param name="columns">The columns.</param>
        /// <returns>List of column formatted values.</returns>
        public List<Column> GetFormattedColumnValues(Guid reportId, Tuple<DynamicReportsViewEntity, List<Delivery>> rowData, IList<ReportColumn> columns)
        {
            // A missing row or missing entity gives null rather than an empty list, and
            // GetColumnValue relies on that null.
            if (rowData?.Item1 == null)
            {
                return null;
            }

            var result = new List<Column>();
            var data = rowData.Item1;
            var deliveries = rowData.Item2;
            // Counts the columns handled for this one row, so the cancellation check depends on
            // how many columns are requested, not on how many rows there are.
            var i = 0;

            columns.ToList().ForEach(x =>
            {
                // The check runs before columns 101, 201 and so on; with 100 or fewer columns it
                // never runs.
                if (i % 100 == 0 && i != 0)
                {
                    this.cancelReportGeneration.CheckReportCancellation(reportId, true);
                }

                i++;
                var res = string.Empty;
                switch (x)
                {
                    case ReportColumn.Atc:
                        res = data.Atc;
                        break;
                    case ReportColumn.Deleted:
                        // Null flags count as "no", so a missing IsDeleted value prints the
                        // localised no text.
                        res = data.IsDeleted.GetValueOrDefault(false) ? I18N.UiYes : I18N.UiNo;
                        break;
                    case ReportColumn.DeletedTime:
                        res = data.DeletedTime.HasValue ? I18N.ShortDate(data.DeletedTime.Value) : string.Empty;
                        break;
                    case ReportColumn.Delivery:
                        // Yes only when the deliveries list exists and has at least one entry; a
                        // null list prints no.
                        res = deliveries != null && deliveries.Count > 0 ? I18N.UiYes : I18N.UiNo;
                        break;
                    case ReportColumn.Draft:
                        res = data.IsDraft.GetValueOrDefault(false) ? I18N.UiYes : I18N.UiNo;
                        break;
                    case ReportColumn.Dssn:
                        res = data.Dssn;
                        break;
                    case ReportColumn.EntryDate:
                        res = I18N.ShortDate(data.CreateTime);
                        break;
                    case ReportColumn.FirstPresription:
                        res = I18N.ShortDate(data.InstitutedDate);
                        break;
                    case ReportColumn.Locked:
                        res = data.IsLocked ? I18N.UiYes : I18N.UiNo;
                        break;
                    case ReportColumn.Name:
                        res = data.PatientName;
                        break;
                    case ReportColumn.PatientId:
                        res = data.IdentityValue;
                        break;
                    case ReportColumn.RecallDate:
                        res = data.RecalledRfDate.HasValue ? I18N.ShortDate(data.RecalledRfDate.Value) : string.Empty;
                        break;
                    case ReportColumn.Recalled:
                        res = data.IsRecalled.GetValueOrDefault(false) ? I18N.UiYes : I18N.UiNo;
                        break;
                    case ReportColumn.SlvApplicationStatus:
                        res = data.SlvApplicationStatusValue;
                        break;
                    case ReportColumn.SlvApplicationStatusDate:
                        res = data.SlvApplicationStatusDate.HasValue ? I18N.ShortDate(data.SlvApplicationStatusDate.Value) : string.Empty;
                        break;
                    case ReportColumn.Substance:
                        res = data.Virkestoffs;
                        break;
                    case ReportColumn.SubstituteJustification:
                        res = data.BegrunnelseForByttereservasjon;
                        break;
                    case ReportColumn.Use:
                        res = data.Bruk;
                        break;
                    case ReportColumn.UseInArea:
                        res = data.Bruksomrade;
                        break;
                    case ReportColumn.SubstituteReservation:
                        res = data.Byttereservasjon ? I18N.UiYes : I18N.UiNo;
                        break;
                    case ReportColumn.Medication:
                        res = data.Legemiddelnavn;
                        break;
                    case ReportColumn.ReferrentHome:
                        res = data.Refusjon;
                        break;
                    case ReportColumn.Reit:
                        // A null, zero or negative repeat count prints as empty text. A count of 3
                        // prints "3".
                        res = data.Reit.GetValueOrDefault(0) > 0 ? data.Reit.ToString() : string.Empty;
                        break;
                    case ReportColumn.SlvApplication:
                        res = data.SLVApplication;
                        break;
                    case ReportColumn.InstitutedBy:
                        res = data.InstitutedByValue;
                        break;
                    case ReportColumn.Indication:
                        res = data.IndikasjonValue;
                        break;
                    case ReportColumn.Amount:
                        res = data.Amount;
                        break;
                    case ReportColumn.Signed:
                        res = data.PrescriberValue;
                        break;
                    case ReportColumn.Category:
                        res = data.ReseptGruppe;
                        break;
                    case ReportColumn.NumberOfMedicationReview:
                        // Printed with the default ToString, not the localised short date used by
                        // the other date columns.
                        res = data.PlannedMedicationReview.ToString();
                        break;
                    case ReportColumn.ReviewDate:
                        res = data.ReviewDate.ToString();
                        break;
                    case ReportColumn.TreatmentStopDate:
                        res = data.TreatmentStopDate.HasValue ? I18N.ShortDate(data.TreatmentStopDate.Value) : string.Empty;
                        break;
                    default:
                        res = string.Empty;
                        break;
                }

                // Several cases copy entity strings that may be null, so null is turned into empty
                // text before the Column is built.
                res = res ?? string.Empty;
                result.Add(new Column { TypedValue = res });
            });

            return result;
        }

        public List<Tuple<DynamicReportsViewEntity, List<Delivery>>> GetComputedColumnValues(Guid reportId, IEnumerable<Tuple<DynamicReportsViewEntity, List<Delivery>>> data, IList<ReportColumn> columns)
        {
            // Returns the same row objects it received, in input order, after their entities have
            // been changed in place.
            var result = new List<Tuple<DynamicReportsViewEntity, List<Delivery>>>();
            int i = 0;

            foreach (var row in data)
            {
                // Each column for a row is computed one at a time; most column cases look up the
                // converted document, and the document cache keeps that to one conversion per
                // entity.
                columns.ToList().ForEach(x =>
                {
                    this.GetSingleColumnValue(row, x);
                });

                // Checked after the columns of rows 26, 51 and so on have been computed, before
                // those rows are added to the result.
                if (i % 25 == 0 && i != 0)
                {
                    this.cancelReportGeneration.CheckReportCancellation(reportId, true);
                }

                i++;
                result.Add(row);
            }

            return result;
        }

        /// <summary>
        /// Gets the value of a single column.
        /// </summary>
        /// <param name="row">The row data (VIB item and deliveries).</param>
        /// <param name="column">The column to fill with value.</param>
        private void GetSingleColumnValue(Tuple<DynamicReportsViewEntity, List<Delivery>> row, ReportColumn column)
        {
            // A null row or entity is skipped silently, and the row is still added to the result
            // by the caller.
            if (row?.Item1 == null)
            {
                return;
            }

            var data = row.Item1;

            // Columns not listed here, such as Name or Deleted, are already plain fields on the
            // entity and need no computation.
            switch (column)
            {
                case ReportColumn.Atc:
                case ReportColumn.Use:
                case ReportColumn.UseInArea:
                case ReportColumn.Medication:
                case ReportColumn.Indication:
                case ReportColumn.Amount:
                case ReportColumn.ReferrentHome:
                case ReportColumn.Reit:
                case ReportColumn.SlvApplication:
                case ReportColumn.InstitutedBy:
                case ReportColumn.SubstituteReservation:
                case ReportColumn.Signed:
                case ReportColumn.Category:
                case ReportColumn.GenDate:
                case ReportColumn.PrintoutDate:
                case ReportColumn.DeliveryDate:
                case ReportColumn.LocalEntryApprovalDate:
                case ReportColumn.SortedStrength:
                    this.GetValueFromResept(data, column);
                    break;

                case ReportColumn.SlvApplicationStatus:
                    // Maps the stored status code to its display name through the coding system;
                    // an empty code leaves empty text.
                    data.SlvApplicationStatusValue = !string.IsNullOrEmpty(data.SlvApplicationStatus) ? StatusSoknadSlv.FromValue(data.SlvApplicationStatus).DN : string.Empty;
                    break;

                case ReportColumn.PrescriptionType:
                    // Handled like the group above; it needs the converted Resept to tell
                    // vaccines, mixtures and goods apart.
                    GetValueFromResept(data, column);
                    break;
            }
        }

        /// <summary>
        /// Gets the value from resept.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <param name="column">The column.</param>
        private void GetValueFromResept(DynamicReportsViewEntity data, ReportColumn column)
        {
            // Converts the row's M1 message once per entity Id; later columns for the same entity
            // get the cached tuple.
            var doc = this.ConvertM1Document(data);
            // When the message has no Resept, or conversion failed earlier, no field is written,
            // so the entity keeps what it already held.
            if (doc?.Item2 != null)
            {
                var msgHead = doc.Item1;
                var resept = doc.Item2;
                var legemiddelDetails = doc.Item3;

                switch (column)
                {
                    case ReportColumn.Atc:
                        // A stored ATC value wins. Codes are only derived for a mixture
                        // prescription (Legemiddelblanding) when the entity has none of its own.
                        if (!string.IsNullOrWhiteSpace(data.Atc) || resept.ReseptDokLegemiddel?.Forskrivning?.Legemiddelblanding == null)
                        {
                            break;
                        }

                        // Ingredients that are null, have no drug or have an empty ATC are
                        // skipped. Two ingredients with codes A and B give "A,B".
                        var atcCodesCollection = resept.ReseptDokLegemiddel.Forskrivning.Legemiddelblanding.BestanddelLegemiddel
                            .Where(ingredient => ingredient != null && ingredient.Legemiddel != null && !string.IsNullOrEmpty(ingredient.Legemiddel.Atc))
                            .Select(ingredient => ingredient.Legemiddel.Atc);

                        data.Atc = string.Join(",", atcCodesCollection);
                        break;
                        
                    case ReportColumn.Use:
                        // Only the first letter of the usage code is stored.
                        data.Bruk = Legemiddelbruk.GetFirstLetter(resept.ReseptDokLegemiddel?.Forskrivning?.Bruk);
                        break;
                    case ReportColumn.UseInArea:
                        data.Bruksomrade = resept.ReseptDokLegemiddel?.Forskrivning?.Bruksomrade ?? string.Empty;
                        break;
                    case ReportColumn.SubstituteReservation:
                        // True only when the prescriber's substitution reservation code has the
                        // same value as the coding system's Boolean.True; a missing code counts as
                        // false.
                        data.Byttereservasjon = resept.ReseptDokLegemiddel?.BytteresRekvirent != null && resept.ReseptDokLegemiddel.BytteresRekvirent.V == FM.Common.DataModel.CodingSystems.Boolean.True.V;
                        break;
                    case ReportColumn.Medication:
                        // Prefers the name, form and strength of the prescribed drug. For a
                        // mixture it uses the mixture's composed name, and otherwise empty text.
                        data.Legemiddelnavn = resept.Legemiddel?.NavnFormStyrke ?? resept.ReseptDokLegemiddel?.Forskrivning?.Legemiddelblanding?.NavnFormStyrke() ?? string.Empty;
                        break;
                    case ReportColumn.ReferrentHome:
                        // Each present part is followed by a space. A legal basis named X with
                        // code Y gives "X Y ", and if neither is present the result is empty.
                        data.Refusjon = (resept.ReseptDokLegemiddel?.RefHjemmel != null ? resept.ReseptDokLegemiddel.RefHjemmel.DN + " " : string.Empty) +
                                        (resept.ReseptDokLegemiddel?.RefKode != null ? resept.ReseptDokLegemiddel.RefKode.V + " " : string.Empty);
                        break;
                    case ReportColumn.Reit:
                        // Stores the raw repeat count, which can be null; the formatter decides
                        // whether it is shown.
                        data.Reit = resept.ReseptDokLegemiddel?.Reiterasjon;
                        break;
                    case ReportColumn.InstitutedBy:
                        data.InstitutedByValue = this.GetInstitutedBy(data, resept);
                        break;
                    case ReportColumn.SlvApplication:
                        // Uses the application type from the drug looked up in the repository;
                        // when that is missing the text defaults to the "must apply" type.
                        data.SLVApplication = legemiddelDetails?.Legemiddel?.SoknadsTypeSlv?.DN ?? Soknadstype.MustApply.DN;
                        break;
                    case ReportColumn.Indication:
                        // Both the diagnosis code and the code system are needed for the lookup. A
                        // found diagnosis with code D and name N is appended as "D N", so the text
                        // builds on whatever IndikasjonValue held before.
                        if (!string.IsNullOrEmpty(data.DiagnosisV) && !string.IsNullOrEmpty(data.DiagnosisS))
                        {
                            var diagnosis = this.codingSystems.FindDiagnosis(data.DiagnosisV, data.DiagnosisS);
                            if (diagnosis != null)
                            {
                                data.IndikasjonValue += string.Format("{0} {1}", diagnosis.V, diagnosis.DN);
                            }
                        }

                        // Without free indication text the diagnosis part alone, if any, stays as
                        // the value.
                        if (string.IsNullOrEmpty(data.Indikasjon))
                        {
                            break;
                        }

                        // Free text is joined with " - " only when a diagnosis part exists. "D N"
                        // with free text T gives "D N - T", and with no diagnosis just T.
                        data.IndikasjonValue = data.IndikasjonValue + (string.IsNullOrEmpty(data.IndikasjonValue) ? string.Empty : " - ") + data.Indikasjon;
                        break;
                    case ReportColumn.Amount:
                        data.Amount = GetAmount(data, resept);
                        break;
                    case ReportColumn.Signed:
                        data.PrescriberValue = this.GetPrescriber(doc.Item1, data);
                        break;
                    case ReportColumn.Category:
                        data.ReseptGruppe = resept?.Legemiddel?.ReseptGruppe ?? string.Empty;
                        break;
                    case ReportColumn.PrescriptionType:
                        var resultString = string.Empty;
                        // Drug prescriptions are tested in a fixed order: vaccine usage first,
                        // then mixture, then brand product, package and substance. Each of the
                        // last three counts as a vaccine only when its preparation type is
                        // vaccine, and otherwise counts as compounded.
                        if (resept.ReseptDokLegemiddel?.Forskrivning != null)
                        {
                            var forskrivning = resept.ReseptDokLegemiddel.Forskrivning;
                            if (forskrivning.Bruk == Legemiddelbruk.Vaksine)
                            {
                                resultString = PrescriptionTypes.Vaccines.ToString();
                            }
                            else if (forskrivning.Legemiddelblanding != null)
                            {
                                resultString = PrescriptionTypes.Compounded.ToString();
                            }
                            else if (forskrivning.LegemiddelMerkevare != null)
                            {
                                resultString = forskrivning.LegemiddelMerkevare.Preparattype == PreparationType.Vaksine ? PrescriptionTypes.Vaccines.ToString() : PrescriptionTypes.Compounded.ToString();
                            }
                            else if (forskrivning.Legemiddelpakning != null)
                            {
                                resultString = forskrivning.Legemiddelpakning.Preparattype == PreparationType.Vaksine ? PrescriptionTypes.Vaccines.ToString() : PrescriptionTypes.Compounded.ToString();
                            }
                            else if (forskrivning.LegemiddelVirkestoff != null)
                            {
                                resultString = forskrivning.LegemiddelVirkestoff.Preparattype == PreparationType.Vaksine ? PrescriptionTypes.Vaccines.ToString() : PrescriptionTypes.Compounded.ToString();
                            }
                        }
                        else if (resept.ReseptDokHandelsvare != null)
                        {
                            // A goods prescription is classed through its viewer as Nib or Fib;
                            // when it is neither, the type stays empty.
                            var viewer = new ReseptHandelsvareViewer(resept.ReseptDokHandelsvare);

                            if (viewer.IsNib)
                            {
                                resultString = PrescriptionTypes.Nib.ToString();
                            }
                            else if (viewer.IsFib)
                            {
                                resultString = PrescriptionTypes.Fib.ToString();
                            }
                        }

                        // Both fields are written on every path, so a prescription that matches no
                        // branch gets an empty type value.
                        data.PrescriptionTypeValue = resultString;
                        // Copies the entity's own stored prescription type code, separate from the
                        // derived type name above.
                        data.PrescriptionMethod = data.PrescriptionType;
                        break;
                    case ReportColumn.GenDate:
                        data.GenDate = msgHead.MsgInfo.GenDate;
                        break;
                    case ReportColumn.DeliveryDate:
                        // Only messages of type ERM8 set a delivery date; for other message types
                        // the field is left untouched.
                        if (msgHead.MsgInfo.Type.V == "ERM8")
                        {
                            var deliveryReport = msgHead.FindSingleDocument<UtleveringsrapportFastlege>();
                            // A paper prescription with a recorded delivery uses that delivery's
                            // date. Any other ERM8 message falls back to the message's generation
                            // time.
                            data.DeliveryDate = deliveryReport.Papirresept == true && deliveryReport.Utlevering != null
                                ? deliveryReport.Utlevering.Utleveringsdato
                                : msgHead.MsgInfo.GenDate;
                        }

                        break;
                    case ReportColumn.LocalEntryApprovalDate:
                        // The message time counts as the local approval date only for phone or
                        // registration-only prescriptions that are past the draft state and have a
                        // resolvable prescriber name.
                        if ((data.PrescriptionType == PrescriptionType.PhonePrescription.V || data.PrescriptionType == PrescriptionType.RegistrationOnly.V)
                            && VibItemStates.FromValue(data.CurrentState) != VibItemStates.Draft
                            && !string.IsNullOrWhiteSpace(this.GetPrescriber(msgHead, data)))
                        {
                            data.LocalEntryApprovalDate = msgHead.MsgInfo.GenDate;
                        }

                        break;
                    case ReportColumn.PrintoutDate:
                        // Every state except M1Pending takes the message generation time as the
                        // printout date.
                        if (VibItemStates.FromValue(data.CurrentState) != VibItemStates.M1Pending)
                        {
                            data.PrintoutDate = msgHead.MsgInfo.GenDate;
                        }

                        break;
                    case ReportColumn.SortedStrength:
                        // Loaded from the repository by prescription version, so it is only
                        // reached when the stored message converted to a Resept.
                        data.SortedStrength = this.vibItemRepository.LoadPrescriptionSortedStrength(data.PrescriptionVersionId);
                        break;
                }
            }
        }

        /// <summary>
        /// Resolves the display name of the signing prescriber by combining the stored prescriber,
        /// the item state, the requester, the approver, the registrar and the name and HPR number
        /// from the M8 or M1 message. It returns empty text when the provider finds no one.
        /// </summary>
        private string GetPrescriber(MsgHead msgHead, DynamicReportsViewEntity data)
        {
            var result = string.Empty;
            // The stored prescriber is "first|second". At least two parts are needed before the
            // cached lookup runs; otherwise no stored prescriber is passed on.
            var prescribers = data.Prescriber?.Split('|');
            var prescriber = prescribers != null && prescribers.Length > 1 ? this.providePrescriberInfo.GetPrescriber(prescribers[0], prescribers[1], this.prescriberCache) : null;
            var itemState = VibItemStates.FromValue(data.CurrentState);
            var m8Prescribers = data.M8Prescriber?.Split('|');
            // The M8 prescriber string is split the same way into name and HPR number, and with
            // fewer than two parts both stay null.
            var m8PrescriberName = m8Prescribers != null && m8Prescribers.Length > 1 ? m8Prescribers[0] : null;
            var m8PrescriberHpr = m8Prescribers != null && m8Prescribers.Length > 1 ? m8Prescribers[1] : null;
            // The approver is passed on only when the item is past the Draft and Start states and
            // not flagged as a draft.
            Guid? approvedBy = itemState != VibItemStates.Draft && itemState != VibItemStates.Start && !data.IsDraft.GetValueOrDefault(false) ? data.ApprovedBy : null;
            // The final false argument and the order of these values belong to the provider's
            // signature. Name and HPR each come from M8 when present, and otherwise from the M1
            // sender.
            var fullPrescriber = this.providePrescriberInfo.GetPrescriber(prescriber, itemState, data.RequestedBy, data.PrescriptionType, GetPrescriberNameFromM1OrM8(msgHead, m8PrescriberName), GetPrescriberHprFromM1OrM8(msgHead, m8PrescriberHpr), approvedBy, data.RegisteredBy, false);
            if (fullPrescriber != null)
            {
                result = fullPrescriber.FullNavn;
            }

            return result;
        }

        /// <summary>
        /// A non-blank M8 name wins. Otherwise the sender's healthcare professional name from the
        /// M1 header is used, and empty text when the chain has a gap.
        /// </summary>
        private static string GetPrescriberNameFromM1OrM8(MsgHead msgHead, string m8PrescriberName)
        {
            if (!string.IsNullOrWhiteSpace(m8PrescriberName))
            {
                return m8PrescriberName;
            }

            return msgHead?.MsgInfo.Sender?.Organisation?.HealthcareProfessional?.FullName(false) ?? string.Empty;
        }

        private static string GetPrescriberHprFromM1OrM8(MsgHead msgHead, string m8PrescriberHpr)
        {
            if (!string.IsNullOrWhiteSpace(m8PrescriberHpr))
            {
                return m8PrescriberHpr;
            }

            // Takes the first ident of the sending professional whose type matches the HPR
            // identity code; with none it returns empty text.
            return msgHead?.MsgInfo.Sender?.Organisation?.HealthcareProfessional?.Idents?.FirstOrDefault(id => id.TypeId.V == Identity.Hpr.V)?.Id ?? string.Empty;
        }

        /// <summary>
        /// Builds the amount text. For a package prescription it is the count times the package
        /// size; for other drug prescriptions it is the quantity itself, or the count times the
        /// stored package size.
        /// </summary>
        private static string GetAmount(DynamicReportsViewEntity data, Resept resept)
        {
            var result = string.Empty;

            if (resept?.ReseptDokLegemiddel?.Forskrivning != null)
            {
                // A stored package size is used only when both its unit and its value are present.
                // Value 30 with unit U becomes V=30, U=U.
                var packageSizeInRepeats = string.IsNullOrEmpty(data.AmountInPackagesUnit) || !data.AmountInPackagesValue.HasValue ? null : new PQ { U = data.AmountInPackagesUnit, V = Convert.ToDouble(data.AmountInPackagesValue.Value) };
                // Package prescriptions always start with the count followed by " x ".
                if (resept.ReseptDokLegemiddel.Forskrivning.Legemiddelpakning != null)
                {
                    var notSpecifiedUnit = CodingSystemsHelper.GetInstance().PackageSizeUnit.NotSpecified.V;
                    // When the stored size uses the not-specified unit, it is shown directly, for
                    // example count 2 and 30 U gives "2 x 30 U". Otherwise the package info or the
                    // prescription package info is formatted, with "1" plus the not-specified unit
                    // as the last fallback.
                    result = packageSizeInRepeats != null && packageSizeInRepeats.U == notSpecifiedUnit ?
                        resept.ReseptDokLegemiddel.Antall + " x " + packageSizeInRepeats.V + " " + packageSizeInRepeats.U :
                        resept.ReseptDokLegemiddel.Antall + " x " + (resept.ReseptDokLegemiddel.Forskrivning.Legemiddelpakning.Pakningsinfo.Any() ? PakningsInfoFormatter.AsString(resept.ReseptDokLegemiddel.Forskrivning.Legemiddelpakning.Pakningsinfo) : resept.ReseptDokLegemiddel.Forskrivning.Legemiddelpakning.PakningsinfoResept.Any() ? PakningsInfoFormatter.AsString(resept.ReseptDokLegemiddel.Forskrivning.Legemiddelpakning.PakningsinfoResept) : "1 " + notSpecifiedUnit);
                }
                else
                {
                    // A quantity such as 100 with unit ml gives "100 ml". Without a quantity, both
                    // the stored package size and the count are needed, and otherwise the result
                    // is empty.
                    result = resept.ReseptDokLegemiddel.Mengde != null ?
                                resept.ReseptDokLegemiddel.Mengde.V + " " + resept.ReseptDokLegemiddel.Mengde.U :
                                packageSizeInRepeats == null || resept.ReseptDokLegemiddel.Antall == null ?
                                                 string.Empty : resept.ReseptDokLegemiddel.Antall + " x " + packageSizeInRepeats.V + " " + packageSizeInRepeats.U;
                }
            }

            return result;
        }

        /// <summary>
        /// Names whoever started the treatment. The entity's stored value is used when both its
        /// text and type are set, and the Resept's instituted party is used when they are not.
        /// </summary>
        private string GetInstitutedBy(DynamicReportsViewEntity data, Resept resept)
        {
            var result = string.Empty;
            // Both the stored text and its type must be non-empty before the stored value is used.
            if (!string.IsNullOrEmpty(data?.InstitutedBy) && !string.IsNullOrEmpty(data.InstitutedByType))
            {
                // Type "H" holds a person as XML and type "O" an organisation. The XML is parsed
                // and converted, then cast to the matching model type.
                if (data.InstitutedByType == "H")
                {
                    var hlp = (Helseperson)this.converter.ConvertDocument(XElement.Parse(data.InstitutedBy));
                    if (hlp != null)
                    {
                        // First and last name joined by a space; trimming removes the space when
                        // one name is empty.
                        result = $"{hlp.Fornavn} {hlp.Etternavn}".Trim();
                    }
                }
                else if (data.InstitutedByType == "O")
                {
                    var org = (Organisasjon)this.converter.ConvertDocument(XElement.Parse(data.InstitutedBy));
                    if (org != null)
                    {
                        var herId = org.HerId != null ? org.HerId.Id : string.Empty;
                        // The institution name, trimmed, is preferred, and the HER id is used when
                        // the name is blank. Neither present gives empty text.
                        var inst = !string.IsNullOrWhiteSpace(org.Inst) ? org.Inst.Trim() : herId;
                        // A department is appended after a comma, so institution C with department
                        // W gives "C, W".
                        result = string.IsNullOrWhiteSpace(org.Dept) ? inst : string.Format("{0}, {1}", inst, org.Dept).Trim();
                    }
                }
                else
                {
                    // Any other type code is shown as the raw stored text.
                    result = data.InstitutedBy;
                }
            }
            else if (resept?.Instituert != null)
            {
                // A person is checked before an organisation, and the formatting matches the
                // stored-value branches above.
                if (resept.Instituert.Helseperson != null)
                {
                    var hlp = resept.Instituert.Helseperson;
                    result = $"{hlp.Fornavn} {hlp.Etternavn}".Trim();
                }
                else if (resept.Instituert.Organisasjon != null)
                {
                    var org = resept.Instituert.Organisasjon;
                    var herId = org.HerId != null ? org.HerId.Id : string.Empty;
                    var inst = !string.IsNullOrWhiteSpace(org.Inst) ? org.Inst.Trim() : herId;
                    result = string.IsNullOrWhiteSpace(org.Dept) ? inst : string.Format("{0}, {1}", inst, org.Dept).Trim();
                }
            }

            return result;
        }

        /// <summary>
        /// Converts the M1 document.
        /// </summary>
        /// <param name="data">The data.</param>
        /// <returns>Converted M1 document and legemiddel object.</returns>
        private Tuple<MsgHead, Resept, IOppfLegemiddel> ConvertM1Document(DynamicReportsViewEntity data)
        {
            // Passes the entity's Id as the cache key, along with its compression marker and both
            // document forms.
            if (data != null)
            {
                return this.ConvertM1Document(data.Id, data.Compression, data.M1DocumentUncompressed, data.M1DocumentCompressed?.ToArray());
            }

            return null;
        }

        /// <inheritdoc/>
        public Tuple<MsgHead, Resept, IOppfLegemiddel> ConvertM1Document(Guid reportId, string documentCompression, string documentDataUncompressed, byte[] documentDataCompressed)
        {
            // Returns a tuple of the message, its single Resept and the drug details from the
            // repository, or null when there is no usable document.
            Tuple<MsgHead, Resept, IOppfLegemiddel> result = null;

            // Do not convert one document twice for single report
            if (this.convertedDocumentsCache.ContainsKey(reportId))
            {
                result = this.convertedDocumentsCache[reportId];
            }
            else
            {
                // The key is reserved with null before converting. If conversion yields no Resept,
                // later calls for this key return null without trying again.
                this.convertedDocumentsCache.Add(reportId, null);

                string uncompressedData = null;
                // A null or "0" marker with uncompressed text present means the text is used as
                // is. Any other case needs compressed bytes, which are decompressed using the
                // marker.
                if ((documentCompression == null || documentCompression == "0") && documentDataUncompressed != null)
                {
                    uncompressedData = documentDataUncompressed;
                }
                else if (documentDataCompressed != null)
                {
                    uncompressedData = this.compressManager.DeCompress(documentDataCompressed.ToArray(), documentCompression);
                }

                // When neither form is available, nothing is parsed and the null entry stays.
                if (uncompressedData != null)
                {
                    var msgHead = (MsgHead)this.converter.ConvertDocument(XElement.Parse(uncompressedData));
                    // The message must hold exactly the kind of single Resept document that
                    // FindSingleDocument can return; otherwise the result stays null.
                    if (msgHead != null && msgHead.ExistsSingleDocumentOfType<Resept>())
                    {
                        var resept = msgHead.FindSingleDocument<Resept>();
                        result = Tuple.Create(msgHead, resept, this.GetLegemiddelDetails(resept));

                        // Only a successful conversion replaces the reserved null entry.
                        this.convertedDocumentsCache[reportId] = result;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Loads the full drug record that matches the concrete type of the prescribed drug, looked
        /// up by its Id. A missing Resept, a missing drug or any other drug type gives null.
        /// </summary>
        private IOppfLegemiddel GetLegemiddelDetails(Resept resept)
        {
            // Each type is tested in turn, and the first one that matches picks the repository
            // method.
            if (resept?.Legemiddel is Legemiddelpakning)
            {
                return this.legemiddelRepository.GetLegemiddelpakning(resept.Legemiddel.Id);
            }

            if (resept?.Legemiddel is LegemiddelMerkevare)
            {
                return this.legemiddelRepository.GetLegemiddelMerkevare(resept.Legemiddel.Id);
            }

            if (resept?.Legemiddel is LegemiddelVirkestoff)
            {
                return this.legemiddelRepository.GetLegemiddelVirkestoff(resept.Legemiddel.Id);
            }

            return null;
        }
    }
}
