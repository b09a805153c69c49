/*
 * Imports a prescription item into the local VIB list and returns the item as reloaded from the
 * repository. After a state check, a discarded or locally removed item is restored first. Then one
 * of two paths runs. An authenticated user without import privilege gets a draft, which is saved
 * and reloaded. Otherwise the item becomes head of its history chain and is cleaned up and saved.
 * Its chain is moved into VIB, and the M6 and M8 deliveries carried on it are processed. The
 * reloaded result may then be swapped for a renewal clone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Core.MailBox;
using FM.Core.Repositories;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using static FM.Common.DataModel.CodingSystems;
using FM.Common.DataModel.M1.V2013_10_08;
using FM.Common.Framework;
using FM.Common.Utilities;

namespace FM.Core.Businesslogic.StateMachine.Actions.Shared
{
    public class ImportToVibAction : IImportToVibAction
    {
        readonly IVibItemRepository vibItemRepository;
        readonly IMailReader mailReader;
        readonly IPackageInformationBuilder packageInformationBuilder;
        readonly IProcessUtleveringAction processUtleveringAction;
        readonly IStateMachineProvider stateMachineProvider;
        readonly IWcfVibService vibService;
        readonly IRenewPrescriptionBasedOnDelivery renewPrescriptionBasedOnDelivery;
        readonly IPatientRepository patientRepository;
        readonly ICheckUserPrivilege checkUserPrivilege;
        readonly ICheckPrescriptionApproveConditions checkPrescription;
        readonly IDeliveryRepository deliveryRepository;
        readonly IUserInformation userInformation;
        readonly IClock clock;
        readonly IUserRepository userRepository;
        readonly IServerConfiguration serverConfiguration;

        public ImportToVibAction(IVibItemRepository vibItemRepository, IMailReader mailReader, IPackageInformationBuilder packageInformationBuilder, IProcessUtleveringAction processUtleveringAction, IStateMachineProvider stateMachineProvider, IWcfVibService vibService, IRenewPrescriptionBasedOnDelivery renewPrescriptionBasedOnDelivery, IPatientRepository patientRepository, IUserInformation userInformation, ICheckUserPrivilege checkUserPrivilege, ICheckPrescriptionApproveConditions checkPrescription, IDeliveryRepository deliveryRepository, IClock clock, IUserRepository userRepository, IServerConfiguration serverConfiguration)
        {
            this.vibItemRepository = vibItemRepository;
            this.renewPrescriptionBasedOnDelivery = renewPrescriptionBasedOnDelivery;
            this.patientRepository = patientRepository;
            this.processUtleveringAction = processUtleveringAction;
            this.stateMachineProvider = stateMachineProvider;
            this.vibService = vibService;
            this.packageInformationBuilder = packageInformationBuilder;
            this.mailReader = mailReader;
            this.checkUserPrivilege = checkUserPrivilege;
            this.checkPrescription = checkPrescription;
            this.deliveryRepository = deliveryRepository;
            this.userInformation = userInformation;
            this.clock = clock;
            this.userRepository = userRepository;
            this.serverConfiguration = serverConfiguration;
        }

        /// <summary>
        /// responsibleDoctorId is copied onto the item on the full import path, even when it is
        /// null. dataAddedDuringImport affects the update flags, the draft state and the
        /// treatment-stop rule. Any state other than NotInRf, InRf or RecalledRf leads to the
        /// ArgumentException at the end.
        /// </summary>
        public VibItem ImportToVib(Guid? responsibleDoctorId, VibItem vibItem, bool dataAddedDuringImport)
        {
            VibItem retVal;

            var validState = vibItem.CurrentState == VibItemStates.NotInRf || vibItem.CurrentState == VibItemStates.InRf ||
                             vibItem.CurrentState == VibItemStates.RecalledRf;
            if (validState)
            {
                var prescriber = patientRepository.GetPatientLimitedInfoById(vibItem.PatientId);
                // The patient's limited info is passed as the prescriber argument. When the
                // privilege check fails, the draft path is chosen below, but only if the user is
                // also authenticated.
                var shouldBecomeDraft = !checkUserPrivilege.CanImportPrescriptions(userInformation.User, serverConfiguration.LocalOrganizationIsDentist, vibItem.PrescriptionOwnerUserRole, vibItem, prescriber, userInformation.IsUserAuthenticated);
                if (vibItem.IsDiscarded || vibItem.IsRemovedLocally)
                {
                    // The flag is read before Undo because vibItem is replaced by the restored
                    // instance that Undo returns.
                    var isRemovedLocally = vibItem.IsRemovedLocally;
                    vibItem = vibItemRepository.Undo(vibItem.Id);
                    if (isRemovedLocally)
                    {
                        // A locally removed item is saved as not in VIB and then reloaded, so both
                        // paths below start from the stored copy.
                        vibItem.InVib = false;
                        vibItemRepository.Update(vibItem, VibItemUpdateFlags.None, false);
                        vibItem = vibItemRepository.LoadVibItemById(vibItem.Id, false);
                    }
                }
                // AllowUndo is always set. For example, dataAddedDuringImport true gives AllowUndo
                // plus ExportAdditionalDataToFrAfterUpdate, and false gives AllowUndo alone.
                var flags = VibItemUpdateFlags.AllowUndo | (dataAddedDuringImport ? VibItemUpdateFlags.ExportAdditionalDataToFrAfterUpdate : 0);
                // The draft path needs both a failed privilege check and an authenticated user.
                // Otherwise the full import below runs.
                if (shouldBecomeDraft && userInformation.IsUserAuthenticated)
                {
                    // Added data always gives Edited. Otherwise a registration-only prescription
                    // or a NotInRf item gives NewPrescription. For example, an ordinary InRf item
                    // imported without added data gives RenewPrescription.
                    vibItem.CurrentDraftState = dataAddedDuringImport ? DraftStates.Edited : (vibItem.PrescriptionType.V == PrescriptionType.RegistrationOnly.V || vibItem.CurrentState == VibItemStates.NotInRf) ? DraftStates.NewPrescription : DraftStates.RenewPrescription;
                    //Set the state to draft.
                    vibItem.CurrentState = VibItemStates.Draft;
                    vibItem.InVib = true;
                    vibItem.PreviousDraftCreatedBy = userInformation?.UserId;

                    // Delivery summaries are stored separately from the item update and only when
                    // the item has any.
                    if (vibItem.DeliverySummaries != null)
                    {
                        deliveryRepository.Save(vibItem.Id, vibItem.DeliverySummaries.ToList());
                    }

                    vibItemRepository.Update(vibItem, flags);

                    // The external id is written by its own repository call after the main update,
                    // and only when it has a value.
                    if (vibItem.ExternalId != null)
                    {
                        vibItemRepository.UpdateExternalId(vibItem.Id, vibItem.ExternalId.Value);
                    }

                    retVal = vibItemRepository.LoadVibItemById(vibItem.Id, false);
                }
                else
                {
                    // Both delivery lists are copied up front. The processing loops below can then
                    // change DeliveryInfo without affecting the lists being enumerated. A missing
                    // or empty list becomes an empty copy.
                    var mountedM6Items = vibItem.DeliveryInfo?.M6Items != null && vibItem.DeliveryInfo.M6Items.Count > 0 ?
                        new List<M6Item>(vibItem.DeliveryInfo.M6Items) :
                        new List<M6Item>();
                    var mountedM8Items = vibItem.DeliveryInfo?.M8Items != null && vibItem.DeliveryInfo.M8Items.Count > 0 ?
                        new List<M8Item>(vibItem.DeliveryInfo.M8Items) :
                        new List<M8Item>();

                    mailReader.ReadWhenImporting(vibItem.PatientId, vibItem.Id);

                    // InstitutedBy is filled from the prescription only when it is not already
                    // set. A health person is preferred over an organisation; with neither, it
                    // stays null.
                    if (vibItem.Prescription?.Instituert != null && vibItem.PrescriptionProperties.InstitutedBy == null)
                    {
                        var instituert = vibItem.Prescription.Instituert;

                        if (instituert.Helseperson != null)
                        {
                            vibItem.PrescriptionProperties.InstitutedBy = new InstitutedBy(instituert.Helseperson);
                        }
                        else if (instituert.Organisasjon != null)
                        {
                            vibItem.PrescriptionProperties.InstitutedBy = new InstitutedBy(instituert.Organisasjon);
                        }
                    }
                    // These flags are set before the Update further down, which the delivery
                    // processing depends on.
                    vibItem.IsHeadOfHistoryChain = true;
                    vibItem.InVib = true;

                    //Clear treatment stop date if it's stop date has passed or if it was active
                    //and actively stopped by a user.
                    if (vibItem.TreatmentStop != null)
                    {
                        // A stop date before clock.Today is always cleared. A date before
                        // clock.Now is also cleared when a user stopped the treatment actively and
                        // no data was added during this import. For example, a stop actively set
                        // earlier today is cleared on a plain import but kept when data was added.
                        if (vibItem.TreatmentStop.StopDate < clock.Today || (vibItem.TreatmentStop.StoppedActivelyByUser && vibItem.TreatmentStop.StopDate < clock.Now && !dataAddedDuringImport))
                            vibItem.TreatmentStop = null;
                    }

                    //Clear merge date to prevent fast forward when loading this item
                    vibItem.MergeDate = null;
                    vibItem.MergeDate = null;
                    // Merge state is reset so the item is loaded as a regular, unmerged item.
                    vibItem.IsMerged = false;
                    vibItem.PrescriptionProperties.ResponsibleDoctorId = responsibleDoctorId;
                    var patientInfo = patientRepository.GetPatientLimitedInfoById(vibItem.PatientId);
                    // A user who may not change the prescription still imports it into VIB as head
                    // of chain, but in the Draft state.
                    if (!checkUserPrivilege.CanChangePrescriptions(userInformation.User, vibItem, patientInfo, true))
                    {
                        vibItem.CurrentState = VibItemStates.Draft;
                    }
                    // This update uses the flags chosen earlier, so AllowUndo is always included.
                    vibItemRepository.Update(vibItem, flags);

                    //It is necessary to call MoveHistoryChainToVib explicitly, it was previously
                    //part of the above VibItemRepository.Update but IVibItemRepository.Update is
                    //called to set the IsHeadOfHistoryChain flag before the M6 deliveries are
                    //(possibly) processed.
                    vibItemRepository.MoveHistoryChainToVib(vibItem.HistoryGroupId);

                    if (vibItem.ExternalId != null)
                    {
                        vibItemRepository.UpdateExternalId(vibItem.Id, vibItem.ExternalId.Value);
                    }

                    //The M6 items in the item being imported may be processed even
                    //though they have not been saved in the RF message box. Process
                    //annulled M6-M5 triples first.
                    if (mountedM6Items.Count > 0)
                    {
                        foreach (var m6Item in mountedM6Items.OrderBy(x => x.UtleveringsrapportRekvirent.Utlevering.Annullering)) // Annulering false before annulering true
                        {
                            var referenceToM5 = m6Item.UtleveringsrapportRekvirent.ReferanseM10;
                            // A delivery is processed only if it has a reference and that
                            // reference has not been processed yet. Each one is first registered
                            // as an M6 message to obtain the message id passed to the utlevering
                            // action.
                            if (!string.IsNullOrEmpty(referenceToM5) && !vibItem.DeliveryInfo.HasDeliveryBeenProcessed(referenceToM5))
                            {
                                var messageId = vibItemRepository.RegisterMessage(MessageType.MessageTypeM6().V, m6Item.Message);
                                var utlevering = m6Item.UtleveringsrapportRekvirent.Utlevering;
                                processUtleveringAction.ProcessUtleveringM6(vibItem, messageId, utlevering, referenceToM5);
                            }
                        }
                    }

                    //Process fastlege M8-M5 triples.
                    if (mountedM8Items.Count > 0)
                    {
                        foreach (var m8Item in mountedM8Items.OrderBy(x => x.Annullering)) // Annulering false before annulering true
                        {
                            var referenceToM5 = m8Item.Ref10Id;
                            if (!string.IsNullOrEmpty(referenceToM5) && !vibItem.DeliveryInfo.HasDeliveryBeenProcessed(referenceToM5))
                            {
                                // IsM8 selects between M8 and M81 handling. Each is registered
                                // under its own message type. A missing Papirresept value counts
                                // as false.
                                if (m8Item.IsM8)
                                {
                                    var messageId = vibItemRepository.RegisterMessage(MessageType.MessageTypeM8().V, m8Item.Message);
                                    processUtleveringAction.ProcessUtleveringM8(vibItem, messageId, m8Item.UtleveringsrapportFastlege.Utlevering, referenceToM5, m8Item.UtleveringsrapportFastlege.Papirresept ?? false);
                                }
                                else
                                {
                                    var messageId = vibItemRepository.RegisterMessage(MessageType.MessageTypeM81().V, m8Item.Message);
                                    processUtleveringAction.ProcessUtleveringM81(vibItem, messageId, m8Item.UtleveringsrapportFastlege.Utlevering, referenceToM5, m8Item.UtleveringsrapportFastlege.Papirresept ?? false);
                                }
                            }
                        }
                    }

                    // Deliverysummaries may have gotten updated
                    deliveryRepository.Save(vibItem.Id, vibItem.DeliverySummaries);
                    // The item is reloaded after the summaries are saved, so the returned item
                    // reflects the deliveries processed above.
                    retVal = vibItemRepository.LoadVibItemById(vibItem.Id, false);

                    //If prescription was renewed then create a new prescription for renewal.
                    if (packageInformationBuilder.GetPackageInfoIfNeeded(retVal) != null)
                    {
                        // When package info is returned, the imported item is replaced by a
                        // renewal clone. The clone is marked as in VIB, saved through its own
                        // state machine, and that state machine's item becomes the return value.
                        retVal = vibService.ClonePrescriptionForRenewal(vibItem.Id, false /*clonedAfterUtlevering*/, false);
                        retVal.InVib = true;
                        var stateMachine = stateMachineProvider.GetStateMachineForItem(retVal, false, false, false, false);
                        stateMachine.Save(false, null, retVal.ItemSource);
                        retVal = stateMachine.Item;
                    }

                    // The patient's LIB is flagged as updated only for a LIB item that is not a
                    // vaccine and not locked. The returned item's version id is used, which may be
                    // the renewal clone's.
                    if (retVal.IsLib && !retVal.IsVaccine && !retVal.PrescriptionProperties.IsLocked)
                    {
                        patientRepository.SetPatientLibUpdated(retVal.PatientId, retVal.PrescriptionProperties.PrescriptionVersionId);
                    }
                }
            }
            else
            {
                var message = string.Format("ImportToVib can only be called for item in\r\n                     NotInRf, InRf and RecalledRf states, state is '{0}'", vibItem.CurrentState);
                throw new ArgumentException(message, "vibItem");
            }
            return retVal;
        }
    }
}
