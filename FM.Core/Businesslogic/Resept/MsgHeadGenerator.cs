/*
 * Builds MsgHead 2006-05-24 envelopes around prescription and other XML content, then prepares
 * them for signing. The NewMsgHead methods create the MsgInfo header and one Document whose RefDoc
 * wraps the content. FixMsgHeadForSignature is called on such an envelope to fill in the sender
 * and receiver and to stamp the prescribing date. It also decides whether MsgInfo.Patient carries
 * the patient or the prescriber's own data, and cleans patient idents. If the validator rejects
 * the result, the embedded Resept is re-sorted. The ReadyForSigning helpers run both steps in
 * sequence, and they resolve the current user and institution through the injected services.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Xml.Schema.Linq;
using FM.Common.DataModel;
using static FM.Common.DataModel.CodingSystems;
using V2006_05_24 = FM.Common.DataModel.MsgHead.V2006_05_24;
using V2010_05_01 = FM.Common.DataModel.M1.DEPRECATED.V2010_05_01;
using V2013_10_08 = FM.Common.DataModel.M1.V2013_10_08;
using V2013_04_16 = FM.Common.DataModel.M5.V2013_04_16;
using FM.Common.Framework;
using FM.Common.Utilities;
using FM.Core.Repositories;

namespace FM.Core.Businesslogic.Resept
{
    /// <summary>
    /// Turns typed message content into MsgHead envelopes. All state is read-only and injected, so
    /// the instance holds no per-message data between calls.
    /// </summary>
    public class MsgHeadGenerator : IMsgHeadGenerator
    {
        /// <summary>
        /// Supplies GenDate in MsgInfo and Forskrivningsdato on M1 prescriptions, so both come from
        /// the same clock source.
        /// </summary>
        private readonly IClock clock;
        /// <summary>
        /// Holds the organisation id, name and HER id for each MsgHeadReceiver value used by
        /// NewReceiver.
        /// </summary>
        private readonly IServerConfiguration serverConfiguration;
        private readonly IUserInformation userInformation;
        private readonly IUserRepository userRepository;
        /// <summary>
        /// Used only for M5 messages, to load the original prescription by the ReseptId each
        /// Tilbakekalling refers to.
        /// </summary>
        private readonly IVibItemRepository vibItemRepository;
        /// <summary>
        /// Its result decides whether FixMsgHeadForSignature must rebuild the Resept document with
        /// corrected element order.
        /// </summary>
        private readonly IMsgHeadValidator validator;
        private readonly IInstitutionInformation institutionInformation;

        public MsgHeadGenerator(IClock clock, IServerConfiguration serverConfiguration, IUserInformation userInformation,
            IUserRepository userRepository, IVibItemRepository vibItemRepository, IMsgHeadValidator validator,
            IInstitutionInformation institutionInformation)
        {
            this.clock = clock;
            this.userRepository = userRepository;
            this.vibItemRepository = vibItemRepository;
            this.validator = validator;
            this.institutionInformation = institutionInformation;
            this.userInformation = userInformation;
            this.serverConfiguration = serverConfiguration;
        }

        /// <summary>
        /// Creates an envelope with a freshly generated MsgId and an optional conversation
        /// reference, with no sender or receiver yet. The patient is copied and trimmed, not
        /// attached as given.
        /// </summary>
        public V2006_05_24.MsgHead NewMsgHead(V2006_05_24.CS messageType, V2006_05_24.Patient patient, XTypedElement content, string refToParent = null)
        {
            var msgHead = new V2006_05_24.MsgHead
            {
                MsgInfo = NewMsgInfo(messageType, patient, refToParent: refToParent),
                Document = { NewDocumentXml(CreateContentElement(content)) }
            };

            return msgHead;
        }

        /// <summary>
        /// Always produces an M1 message. A non-empty msgId is used as MsgId, so the caller can
        /// control message identity; an empty one falls back to a generated GUID.
        /// </summary>
        public V2006_05_24.MsgHead NewMsgHeadForEpjApiPrescriptions(V2006_05_24.Patient patient, XTypedElement content, string msgId)
        {
            var msgHead = new V2006_05_24.MsgHead
            {
                MsgInfo = NewMsgInfo(MessageType.MessageTypeM1(), patient, msgId),
                Document = { NewDocumentXml(CreateContentElement(content)) }
            };

            return msgHead;
        }

        /// <summary>
        /// When msgId is null or empty, a new sequential GUID string becomes the MsgId. When
        /// refToParent has non-whitespace text, it is used as both RefToParent and
        /// RefToConversation; otherwise ConversationRef stays null.
        /// </summary>
        private V2006_05_24.MsgInfo NewMsgInfo(V2006_05_24.CS messageType, V2006_05_24.Patient patient, string msgId = null, string refToParent = null)
        {
            var msgGuid = string.IsNullOrEmpty(msgId) ? SequentialGuid.NewGuid().ToString() : msgId;
            V2006_05_24.ConversationRef conversationRef = null;
            if (!string.IsNullOrWhiteSpace(refToParent))
            {
                conversationRef = new V2006_05_24.ConversationRef { RefToParent = refToParent, RefToConversation = refToParent };
            }
            return new V2006_05_24.MsgInfo
            {
                Type = messageType,
                MIGversion = "v1.2 2006-05-24",
                GenDate = clock.Now, 
                MsgId = msgGuid,
                ConversationRef = conversationRef,
                Patient = CopyPatientInfo(patient)
            };
        }

        /// <summary>
        /// Returns a sanitised copy rather than the input. Name parts longer than 30 characters are
        /// cut to their first 30 (a 35-character family name keeps 30), blank names become null,
        /// and idents typed Identity.Xxx are dropped. Null input gives null.
        /// </summary>
        private V2006_05_24.Patient CopyPatientInfo(V2006_05_24.Patient patient)
        {
            if (patient != null)
            {
                return new V2006_05_24.Patient
                {
                    Address = GetAddress(patient.Address),
                    DateOfBirth = patient.DateOfBirthExtended,
                    FamilyName = !string.IsNullOrWhiteSpace(patient.FamilyName) ? patient.FamilyName.Substring(0, Math.Min(patient.FamilyName.Length, 30)) : null,
                    GivenName = !string.IsNullOrWhiteSpace(patient.GivenName) ? patient.GivenName.Substring(0, Math.Min(patient.GivenName.Length, 30)) : null,
                    Ident = patient.Ident != null && patient.Ident.Any() ? patient.Ident.Where(i => i.TypeId != Identity.Xxx).ToList() : null, //Fjerner evt ulovlige ident-verdier
                    MiddleName = !string.IsNullOrWhiteSpace(patient.MiddleName) ? patient.MiddleName.Substring(0, Math.Min(patient.MiddleName.Length, 30)) : null,
                    Nationality = GetCountryOrNationality(patient.Nationality),
                    Sex = CsGender.CreateGender(patient.Gender),
                    TeleCom = GetValidTeleCom(patient.TeleCom)
                };
            }

            return null;
        }

        /// <summary>
        /// Rebuilds an address field by field with the same 30-character limit. It returns null
        /// both for null input and when the rebuilt address has no child elements, so a block whose
        /// source fields were all blank is omitted.
        /// </summary>
        private V2006_05_24.Address GetAddress(V2006_05_24.Address address)
        {
            V2006_05_24.Address validAddress = null;
            if (address != null)
            {
                validAddress = new V2006_05_24.Address
                {
                    City = !string.IsNullOrWhiteSpace(address.City) ? address.City.Substring(0, Math.Min(address.City.Length, 30)) : null,
                    Country = GetCountryOrNationality(address.Country),
                    County = !IsEmpty(address.County) ? string.IsNullOrEmpty(address.County.DN) ? (V2006_05_24.CS)MunicipalCodes.FromValue(address.County.V) : address.County : null,
                    PostalCode = !string.IsNullOrWhiteSpace(address.PostalCode) ? address.PostalCode.Substring(0, Math.Min(address.PostalCode.Length, 30)) : null,
                    Postbox = !string.IsNullOrWhiteSpace(address.Postbox) ? address.Postbox.Substring(0, Math.Min(address.Postbox.Length, 30)) : null,
                    StreetAdr = !string.IsNullOrWhiteSpace(address.StreetAdr) ? AddressUtils.GetStreetAddress(address.StreetAdr) : null,
                    Type = AddressType.GetValidOrNull(address.Type)
                };
            }

            // Covers both the null input case and an address that ended up with no elements at
            // all.
            if (validAddress == null || !validAddress.Untyped.HasElements)
            {
                return null;
            }

            return validAddress;
        }

        /// <summary>
        /// A code counts as empty when it is null or its V value is whitespace, whatever its DN
        /// holds.
        /// </summary>
        private static bool IsEmpty(V2006_05_24.CS cs)
        {
            return cs == null || string.IsNullOrWhiteSpace(cs.V);
        }

        /// <summary>
        /// Mutates and returns the same msgHead. Sender and Receiver are only set when missing, so
        /// values already present win. institution is dereferenced when a sender must be built, so
        /// it must be non-null then. patient, when given, replaces MsgInfo.Patient unless the
        /// prescriber's name is to be sent instead.
        /// </summary>
        public V2006_05_24.MsgHead FixMsgHeadForSignature(V2006_05_24.MsgHead msgHead, MsgHeadReceiver receiver, User sender, bool includeSenderFnr, V2006_05_24.Organisation organisationResponsible, Institution institution, PatientItem patient = null)
        {
            if (msgHead.MsgInfo.Sender == null)
            {
                msgHead.MsgInfo.Sender = NewSender(sender, includeSenderFnr, organisationResponsible, institution);
            }

            if (msgHead.MsgInfo.Receiver == null)
            {
                msgHead.MsgInfo.Receiver = NewReceiver(receiver);
            }

            // Set when the prescription says RekvLegensNavn. The patient block is then replaced by
            // the current user's healthcare professional details further down.
            var sendPasientnavnSetting = false;
            if (msgHead.MessageClassType == MessageType.MessageTypeM1())
            {
                IVersionAgnosticResept prescription = null;
                // Only the first Resept found across documents is used. Later documents are
                // skipped once prescription is set.
                foreach (var document in msgHead.Document)
                {
                    if (prescription == null && document.RefDoc.Content != null)
                    {
                        var xPrescription = document.RefDoc.Content.Any.Where(any => any.Name.LocalName == "Resept").FirstOrDefault();
                        if (xPrescription != null)
                        {
                            prescription = ConvertXElementToVersionAgnosticResept(xPrescription);
                        }
                    }
                }

                if (prescription != null)
                {
                    // Changes to prescription are made on the object converted from the XML
                    // element.
                    prescription.Forskrivningsdato = clock.Now;
                    if (prescription.RekvLegensNavn == true)
                    {
                        msgHead.MsgInfo.Patient = null;
                        sendPasientnavnSetting = true;
                    }

                    // Without a PatientItem, Frikort and UtlendingV25 are cleared rather than left
                    // with whatever the content carried.
                    if (patient != null)
                    {
                        prescription.Frikort = patient.Frikort;
                        prescription.UtlendingV25 = patient.Utlending;
                    }
                    else
                    {
                        prescription.Frikort = null;
                        prescription.UtlendingV25 = null;
                    }
                }
            }
            else if (msgHead.MessageClassType == MessageType.MessageTypeM5())
            {
                // enten har du MsgInfo.Patient eller RefDoc.Content... bruker original forskrivning til å 
                // hente ut rekvLegensNavn
                V2013_10_08.Resept prescription = null;
                // Each document with content replaces prescription, so a later document's result
                // (even null) overrides an earlier one. Within a document, the first
                // Tilbakekalling whose ReseptId loads a stored item supplies the original
                // prescription.
                foreach (var document in msgHead.Document)
                {
                    if (document.RefDoc.Content != null)
                    {
                        var tilbakekallingList = document.RefDoc.Content.Any.Where(any => any.Name.LocalName == @"Tilbakekalling").Select(any => (V2013_04_16.Tilbakekalling)any);
                        // 1. Sjekker første forskrivning for å avgjøre om patientinfo må sendes med
                        prescription = tilbakekallingList.Select(m5 => vibItemRepository.LoadVibItemByMessageId(m5.ReseptId)).Where(vibItem => vibItem != null).Select(vibItem => vibItem.Prescription).FirstOrDefault();
                    }
                }
                if (prescription != null)
                {
                    if (prescription.RekvLegensNavn == true)
                    {
                        msgHead.MsgInfo.Patient = null;
                        sendPasientnavnSetting = true;
                    }
                }
            }

            // The professional is looked up by the logged-in user name, not by the sender
            // argument. If that user has no HealthcareProfessional, MsgInfo.Patient stays null
            // after being cleared above.
            if (sendPasientnavnSetting)
            {
                var currentUser = userRepository.GetUserByUserName(userInformation.UserName);
                if (currentUser?.HealthcareProfessional != null)
                {
                    var healthcareProfessional = currentUser.HealthcareProfessional;
                    msgHead.MsgInfo.Patient = new V2006_05_24.Patient
                    {
                        GivenName = string.IsNullOrWhiteSpace(healthcareProfessional.GivenName) ? null : healthcareProfessional.GivenName.Substring(0, Math.Min(healthcareProfessional.GivenName.Length, 30)),
                        FamilyName = string.IsNullOrWhiteSpace(healthcareProfessional.FamilyName) ? null : healthcareProfessional.FamilyName.Substring(0, Math.Min(healthcareProfessional.FamilyName.Length, 30)),
                        DateOfBirth = healthcareProfessional.DateOfBirthExtended,
                        Sex = healthcareProfessional.Gender,
                        Address = GetAddress(healthcareProfessional.Address)
                    };
                }
            }
            else
            {
                // The PatientItem's patient overwrites whatever NewMsgHead placed in
                // MsgInfo.Patient, so the final patient block follows the argument of this call.
                if (patient != null)
                {
                    msgHead.MsgInfo.Patient = CopyPatientInfo(patient.Patient);
                }

                if (msgHead.MsgInfo.Patient != null)
                {
                    // Each TypeId is replaced by the Identity entry looked up from its value, so
                    // the comparisons below match the Identity instances.
                    foreach (var ident in msgHead.MsgInfo.Patient.Ident)
                    {
                        ident.TypeId = Identity.FromValue(ident.TypeId.V); //Sjekk at det er et beriket objekt
                    }

                    // Idents that are not Xxx, Hnr or Fnr are kept unchanged. Hnr and Xxx idents
                    // are removed here. Fnr-typed idents are re-checked below.
                    var postActionOnIds = msgHead.MsgInfo.Patient.Ident.Where(ident => ident.TypeId != Identity.Xxx && ident.TypeId != Identity.Hnr && ident.TypeId != Identity.Fnr).ToList();
                    var addIds = msgHead.MsgInfo.Patient.Ident.Where(ident => ident.TypeId == Identity.Fnr).ToList();
                    // An Fnr-typed ident is kept only if its number validates as Fnr or Dnr, and
                    // in the Dnr case its TypeId is corrected to Dnr. An Fnr-typed ident that
                    // validates as neither is dropped.
                    foreach (var ident in addIds.ToList())
                    {
                        var idType = IdentHelper.ValidateActualIdType(ident.Id);
                        if (idType == Identity.Fnr.V)
                        {
                            postActionOnIds.Add(ident); 
                        }
                        else if (idType == Identity.Dnr.V)
                        {
                            postActionOnIds.Add(ident);
                            postActionOnIds.Last().TypeId = Identity.Dnr;
                        }
                    } 
                    // The kept idents replace the original list. Non-Fnr idents come first,
                    // followed by the re-checked Fnr and Dnr ones.
                    msgHead.MsgInfo.Patient.Ident = postActionOnIds;

                    // IO 8627: Skal ikke sende med født info når man sender med fnr autogynnert
                    if (msgHead.MsgInfo.Patient.Fnr != null && msgHead.MessageClassType != MessageType.MessageTypeM2())
                    {
                        // remove date of birth
                        msgHead.MsgInfo.Patient.DateOfBirth = null;
                    }
                }
            }
            
            // Item1 of the validator's tuple is the pass/fail flag. Re-sorting runs only on
            // failure, and the result is not validated again here.
            if (!validator.IsValid(msgHead).Item1)
            {
                FixXmlSorting(msgHead);
            }

            return msgHead;
        }

        /// <summary>
        /// Picks the typed Resept class from the element's namespace, falling back to the default
        /// namespace when the name has none. Only the M1 2010-05-01 and 2013-10-08 namespaces are
        /// accepted; any other namespace throws ArgumentException.
        /// </summary>
        private IVersionAgnosticResept ConvertXElementToVersionAgnosticResept(XElement xPrescription)
        {
            var namespaceUri = !string.IsNullOrWhiteSpace(xPrescription.Name.NamespaceName)
                ? xPrescription.Name.NamespaceName
                : xPrescription.GetDefaultNamespace().NamespaceName;

            if (namespaceUri == "http://www.kith.no/xmlstds/eresept/m1/2010-05-01")
            {
                return (V2010_05_01.Resept)xPrescription;
            }

            if (namespaceUri == "http://www.kith.no/xmlstds/eresept/m1/2013-10-08")
            {
                return (V2013_10_08.Resept)xPrescription;
            }

            throw new ArgumentException(@"xPrescription is not a known version of Resept", nameof(xPrescription));
        }

        /// <summary>
        /// Does nothing for a null msgHead or when no Resept is found. Otherwise the document
        /// holding the last Resept encountered is replaced by one built from the prescription's
        /// re-sorted XML.
        /// </summary>
        public void FixXmlSorting(V2006_05_24.MsgHead msgHead)
        {
            if (msgHead == null)
            {
                return;
            }

            IVersionAgnosticResept prescription = null;
            V2006_05_24.Document document = null;
            foreach (var doc in msgHead.Document)
            {
                if (doc.RefDoc.Content != null)
                {
                    // Every element is inspected, so a later Resept overwrites an earlier match in
                    // both prescription and document.
                    foreach (var any in doc.RefDoc.Content.Any)
                    {
                        if (any.Name.LocalName == "Resept")
                        {
                            prescription = ConvertXElementToVersionAgnosticResept(any);
                            document = doc;
                        }
                    }
                }
            }

            if (prescription != null)
            {
                var xForskrivning = prescription.FixXmlSorting();
                // Remove then Add moves the rebuilt document to the end of the Document list, so
                // document order can change.
                msgHead.Document.Remove(document);
                msgHead.Document.Add(NewDocumentXml(CreateContentElement(xForskrivning)));
            }
        }

        /// <summary>
        /// The message has no sender professional because the sender is null and includeSenderFnr
        /// is false. Only the institution organisation and its idents identify the sender.
        /// </summary>
        public V2006_05_24.MsgHead NewMsgHeadWithNoSenderHealthcareProfessionalReadyForSigning(V2006_05_24.CS messageType, PatientItem patient, XTypedElement content, MsgHeadReceiver receiver, Institution institution)
        {
            var msgHead = NewMsgHead(messageType, patient?.Patient, content, null);
            FixMsgHeadForSignature(msgHead, receiver, null, false, null, institution, patient);
            return msgHead;
        }

        /// <summary>
        /// Delegates with a null sender, giving an institution-only sender and the Rf receiver.
        /// </summary>
        public V2006_05_24.MsgHead NewMsgHeadWithSenderAndReceiver(V2006_05_24.CS messageType, XTypedElement content, Institution institution)
        {
            return NewMsgHeadWithSenderAndReceiver(messageType, content, institution, null);
        }

        /// <summary>
        /// No patient is set and no signature preparation runs. The receiver is always
        /// MsgHeadReceiver.Rf, and the sender Fnr is never included.
        /// </summary>
        public V2006_05_24.MsgHead NewMsgHeadWithSenderAndReceiver(V2006_05_24.CS messageType, XTypedElement content, Institution institution, User sender)
        {
            var msgHead = NewMsgHead(messageType, null, content, null);
            msgHead.MsgInfo.Sender = NewSender(sender, false, null, institution);
            msgHead.MsgInfo.Receiver = NewReceiver(MsgHeadReceiver.Rf);
            return msgHead;
        }

        /// <summary>
        /// The sender's Fnr is included only for M241 messages, matched by code value. A null
        /// sender falls back to the logged-in user, and the institution always comes from the
        /// current institution.
        /// </summary>
        public V2006_05_24.MsgHead NewMsgHeadReadyForSigning(V2006_05_24.CS messageType, PatientItem patient, XTypedElement content, MsgHeadReceiver receiver, V2006_05_24.Organisation organisationResponsible, User sender, string refToParent = null)
        {
            var requestForTreatment = messageType != null && messageType.V == MessageType.MessageTypeM241().V;
            sender = sender ?? userRepository.GetUserByUserName(userInformation.UserName);
            var msgHead = NewMsgHead(messageType, patient?.Patient, content, refToParent);
            FixMsgHeadForSignature(msgHead, receiver, sender, requestForTreatment, organisationResponsible, institutionInformation.GetCurrentInstitution(), patient);
            return msgHead;
        }

        /// <summary>
        /// As the previous overload, but with no patient, refToParent or organisation responsible.
        /// The institution is supplied by the caller, and the signature step therefore clears
        /// Frikort and UtlendingV25 on M1 prescriptions.
        /// </summary>
        public V2006_05_24.MsgHead NewMsgHeadReadyForSigning(V2006_05_24.CS messageType, XTypedElement content, MsgHeadReceiver receiver, Institution institution, User sender)
        {
            var requestForTreatment = messageType != null && messageType.V == MessageType.MessageTypeM241().V;
            sender = sender ?? userRepository.GetUserByUserName(userInformation.UserName);
            var msgHead = NewMsgHead(messageType, null, content, null);
            FixMsgHeadForSignature(msgHead, receiver, sender, requestForTreatment, null, institution);
            return msgHead;
        }

        /// <summary>
        /// The institution organisation is the base. An optional sub-organisation from
        /// organisationResponsible is nested as Organisation1 with its name cut to 30 characters,
        /// and the user is attached as HealthcareProfessional when given. The institution's RshId
        /// is added as an Rsh ident when non-blank.
        /// </summary>
        private V2006_05_24.Sender NewSender(User sender, bool includeSenderFnr, V2006_05_24.Organisation organisationResponsible, Institution institution)
        {
            var avdeling = organisationResponsible?.GetAvdeling();

            var msgHeadSender = new V2006_05_24.Sender
            {
                Organisation = institution.ToOrganisation()
            };

            if (avdeling != null)
            {
                msgHeadSender.Organisation.Organisation1 = new V2006_05_24.Organisation
                {
                    Address = avdeling.Address,
                    Ident = avdeling.Ident,
                    Organisation1 = null,
                    OrganisationName = avdeling.OrganisationName?.Substring(0, Math.Min(avdeling.OrganisationName.Length, 30)),
                    TeleCom = GetValidTeleCom(avdeling.TeleCom)
                };
            }

            if (sender != null)
            {
                msgHeadSender.Organisation.HealthcareProfessional = NewHealthcareProfessional(sender, includeSenderFnr);
            }

            if (!string.IsNullOrWhiteSpace(institution.RshId))
            {
                msgHeadSender.Organisation.Ident.Add(new V2006_05_24.Ident(institution.RshId, IdTypesForOrganizations.Rsh));
            }

            return msgHeadSender;
        }

        /// <summary>
        /// Returns null when the user or its professional is missing. Idents are normalised through
        /// Identity.GetValidOrNull. Invalid ones and Xxx idents are removed, and Fnr idents are
        /// kept only when includeFnr is true.
        /// </summary>
        private V2006_05_24.HealthcareProfessional NewHealthcareProfessional(User user, bool includeFnr)
        {
            if (user?.HealthcareProfessional == null)
            {
                return null;
            }

            var healthcareProfessional = user.HealthcareProfessional;
            return new V2006_05_24.HealthcareProfessional
            {
                Address = GetAddress(healthcareProfessional.Address),
                FamilyName = string.IsNullOrWhiteSpace(healthcareProfessional.FamilyName) ? null : healthcareProfessional.FamilyName.Substring(0, Math.Min(healthcareProfessional.FamilyName.Length, 30)),
                GivenName = string.IsNullOrWhiteSpace(healthcareProfessional.GivenName) ? null : healthcareProfessional.GivenName.Substring(0, Math.Min(healthcareProfessional.GivenName.Length, 30)),
                Idents = healthcareProfessional.Idents.Select(Identity.GetValidOrNull).Where(x => x != null && (!x.TypeId.Equals(Identity.Fnr) || includeFnr) && !x.TypeId.Equals(Identity.Xxx)).ToList(),
                MiddleName = string.IsNullOrWhiteSpace(healthcareProfessional.MiddleName) ? null : healthcareProfessional.MiddleName.Substring(0, Math.Min(healthcareProfessional.MiddleName.Length, 30)),
                Nationality = GetCountryOrNationality(healthcareProfessional.Nationality),
                RoleToPatient = RoleToPatient.GetValidOrNull(healthcareProfessional.RoleToPatient),
                Sex = Gender.GetValidOrNull(healthcareProfessional.Gender),
                TeleCom = GetValidTeleCom(healthcareProfessional.TeleCom),
                TypeHealthcareProfessional = TypeHealthcareProfessional.GetValidOrNull(healthcareProfessional.TypeHealthcareProfessional)
            };
        }

        /// <summary>
        /// Only entries passing IsValid are kept, with TypeTelecom re-looked up from its value.
        /// Null input or no valid entries gives null rather than an empty list, so the element is
        /// omitted.
        /// </summary>
        private static IList<V2006_05_24.TeleCom> GetValidTeleCom(IEnumerable<V2006_05_24.TeleCom> teleComs)
        {
            if (teleComs == null)
            {
                return null;
            }

            var validTeleComs = teleComs.Where(x => x.IsValid()).Select(x => new V2006_05_24.TeleCom
            {
                TypeTelecom = TeleCom.FromValue(x.TypeTelecom.V),
                TeleAddress = x.TeleAddress
            }).ToList();

            if (!validTeleComs.Any())
            {
                return null;
            }

            return validTeleComs;
        }

        /// <summary>
        /// A Norwegian code is omitted by returning null, as is an empty one. Any other value is
        /// replaced by the CountryCodes entry for it.
        /// </summary>
        private V2006_05_24.CS GetCountryOrNationality(V2006_05_24.CS country)
        {
            return IsEmpty(country) ? null : ((country.V != CountryCodes.Norge.V) ? CountryCodes.FromValue(country.V) : null);
        }

        /// <summary>
        /// Receiver details come only from server configuration. The organisation id is always sent
        /// with type Enh, and a HER ident is added when configured. Values other than Rf and Helfo
        /// throw.
        /// </summary>
        private V2006_05_24.Receiver NewReceiver(MsgHeadReceiver receiver)
        {
            string receiverName;
            string organizationalId;
            string herId;

            switch (receiver)
            {
                case MsgHeadReceiver.Rf:
                    organizationalId = serverConfiguration.RfOrganizationalId;
                    receiverName = serverConfiguration.RfOrganizationalName;
                    herId = serverConfiguration.RfHerId;
                    break;
                case MsgHeadReceiver.Helfo:
                    organizationalId = serverConfiguration.HelfoOrganizationalId;
                    receiverName = serverConfiguration.HelfoOrganizationalName;
                    herId = serverConfiguration.HelfoHerId;
                    break;
                default:
                    throw new Exception($"Unknown receiver [{receiver}]");
            }
            var organisation = new V2006_05_24.Organisation
            {
                OrganisationName = receiverName,
                Ident = new List<V2006_05_24.Ident> { new V2006_05_24.Ident { Id = organizationalId, TypeId = IdTypesForOrganizations.Enh } }
            };

            if (!string.IsNullOrWhiteSpace(herId))
            {
                organisation.Ident.Add(new V2006_05_24.Ident(herId, IdTypesForOrganizations.Her));
            }

            return new V2006_05_24.Receiver
            {
                Organisation = organisation
            };
        }

        private V2006_05_24.Document NewDocumentXml(V2006_05_24.Content content)
        {
            return new V2006_05_24.Document { RefDoc = NewReferenceDocument(content) };
        }

        private V2006_05_24.RefDoc NewReferenceDocument(V2006_05_24.Content content)
        {
            return new V2006_05_24.RefDoc { MsgType = NewDocumentTypeXml(), Content = content };
        }

        /// <summary>
        /// Every document created here is marked as an XML instance, with V "XML" and DN
        /// "XML-instans".
        /// </summary>
        private V2006_05_24.CS NewDocumentTypeXml()
        {
            return new V2006_05_24.CS { V = "XML", DN = "XML-instans" };
        }

        /// <summary>
        /// Wraps the content's underlying element in a Content element of the MsgHead 2006-05-24
        /// namespace and casts it to the typed Content class.
        /// </summary>
        private V2006_05_24.Content CreateContentElement(XTypedElement content)
        {
            return (V2006_05_24.Content)new XElement(XName.Get("Content", "http://www.kith.no/xmlstds/msghead/2006-05-24"), content.Untyped);
        }

        /// <summary>
        /// This one is to be used in case patient information needs to be skipped in MsgInfo,
        /// but MsgInfo.Sender and MsgInfo.Receiver needs to be copied from the original request
        /// </summary>
        /// <param name="original"></param>
        /// <param name="clone"></param>
        public void CopyMsgInfoSenderAndReceiver(V2006_05_24.MsgHead original, V2006_05_24.MsgHead clone)
        {
            // Nothing is copied when either MsgInfo is null. The same Sender and Receiver objects
            // are assigned to the clone.
            if (original.MsgInfo != null && clone.MsgInfo != null)
            {
                clone.MsgInfo.Sender = original.MsgInfo.Sender;
                clone.MsgInfo.Receiver = original.MsgInfo.Receiver;
            }
        }
    }
}
