/*
 * Builds a MessageLogMetadata record for the message log from the raw text of a message, choosing
 * which fields to read by the local name of the XML root element. ExtractMetadataFromMessage
 * parses the text, then runs one branch per recognised root (MsgHead, AppRec,
 * SkrivKorrespondanseInfo, m30Request, FEST, UnitRequest and the two FinnLegemidler request
 * roots). When a message carries no usable patient identifiers, the patient is filled in from the
 * patient repository by Guid or identity value, or for ERM6 and ERM8 messages from a SQL query
 * keyed on a ReseptId. The parse, date and prescription helpers catch their exceptions, so
 * malformed XML, bad dates and failing prescription queries leave fields unset rather than
 * throwing. The name helpers join given, middle and family parts into one searchable string.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using FM.Common.DataModel;
using FM.Common.DataModel.Felleskomponent.V1;
using FM.Common.DataModel.Stds;
using FM.Common.Framework;
using FM.Core.Framework;

namespace FM.Core.Repositories
{
    /// <summary>
    /// Holds no per-message state; each call builds and returns a fresh MessageLogMetadata, filling
    /// only the fields its branch finds.
    /// </summary>
    public class MessageLogMetadataExtractor : IMessageLogMetadataExtractor
    {
        /// <summary>
        /// Resolves IPatientRepository and IUserRepository at the point of use, inside each lookup,
        /// rather than at construction.
        /// </summary>
        private readonly IServiceLocator serviceLocator;
        /// <summary>
        /// Supplies the generation date for SkrivKorrespondanseInfo and m30Request, whose payloads
        /// are not read for a timestamp.
        /// </summary>
        private readonly IClock clock;
        /// <summary>
        /// Used together with sqlConnection, and only by SafeLookupPatientIdentsByReseptId, to open
        /// the connection for the prescription query.
        /// </summary>
        private readonly IDatabaseConfiguration databaseConfiguration;
        private readonly IProvideSqlConnection sqlConnection;

        public MessageLogMetadataExtractor(IServiceLocator serviceLocator, IClock clock, IDatabaseConfiguration databaseConfiguration, IProvideSqlConnection sqlConnection)
        {
            this.serviceLocator = serviceLocator;
            this.clock = clock;
            this.databaseConfiguration = databaseConfiguration;
            this.sqlConnection = sqlConnection;
        }

        /// <summary>
        /// isIncoming chooses which party is logged in MsgHead and AppRec: the Receiver element for
        /// incoming messages, the Sender for outgoing ones. patientId is a fallback patient key for
        /// MsgHead and both FinnLegemidler roots, and hcUserId is read only by the
        /// FinnLegemidlerRequest branch. Any field not found stays at the default of a new
        /// MessageLogMetadata.
        /// </summary>
        public MessageLogMetadata ExtractMetadataFromMessage(string messageAsText, bool isIncoming, Guid? patientId = null, Guid? hcUserId = null)
        {
            var ret = new MessageLogMetadata();

            // A null result means the text was not well-formed XML; then no branch runs and the
            // empty record is returned as it is.
            var messageAsXml = SafeParseMessage(messageAsText);

            if (messageAsXml != null)
            {
                // Comparisons use LocalName throughout, so an element in any namespace, or none,
                // matches the same branch and query.
                if (messageAsXml.Name.LocalName == "MsgHead")
                {
                    // All MsgInfo children of the root; later queries flatten over them and take
                    // the first match, so with several MsgInfo elements the first value found for
                    // each field wins.
                    var msgInfo = from el in messageAsXml.Elements()
                                  where el.Name.LocalName == "MsgInfo"
                                  select el;

                    ret.MessageId = (from el in msgInfo.Elements()
                                     where el.Name.LocalName == "MsgId"
                                     select el.Value).FirstOrDefault();

                    // The type comes from the V attribute of Type, not from its text; the
                    // ERM6/ERM8 fallback further down depends on this value.
                    ret.MessageType = (from el in msgInfo.Elements()
                                       where el.Name.LocalName == "Type"
                                       from attr in el.Attributes()
                                       where attr.Name.LocalName == "V"
                                       select attr.Value).FirstOrDefault();

                    // A missing GenDate passes null, which SafeExtractDateTime turns into a null
                    // date.
                    ret.MessageGenDate = SafeExtractDateTime((from el in msgInfo.Elements()
                                                              where el.Name.LocalName == "GenDate"
                                                              select el.Value).FirstOrDefault());

                    // Only a RefToParent nested inside ConversationRef is read.
                    ret.RefToParent = (from el in msgInfo.Elements()
                                       where el.Name.LocalName == "ConversationRef"
                                       from convRef in el.Elements()
                                       where convRef.Name.LocalName == "RefToParent"
                                       select convRef.Value).FirstOrDefault();

                    var patientElements = from el in msgInfo.Elements()
                                          where el.Name.LocalName == "Patient"
                                          select el;

                    var hasPatientElement = patientElements.Count() > 0;

                    if (hasPatientElement)
                    {
                        // For each Patient/Ident, every Id sibling that comes before TypeId is
                        // paired with that TypeId's V code, resolved through
                        // CodingSystems.Identity; an Id placed after TypeId yields no entry.
                        // Example: an Ident with children Id then TypeId V="X" gives one Ident
                        // carrying that Id text and code X.
                        ret.Idents = (from patient in patientElements
                                      from ident in patient.Elements()
                                      where ident.Name.LocalName == "Ident"
                                      from typeId in ident.Elements()
                                      where typeId.Name.LocalName == "TypeId"
                                      from id in typeId.ElementsBeforeSelf()
                                      where id.Name.LocalName == "Id"
                                      select new Ident
                                      {
                                          Id = id.Value,
                                          TypeId = (CV)CodingSystems.Identity.FromValue((from b in typeId.Attributes()
                                                                                         where b.Name.LocalName == "V"
                                                                                         select b.Value).FirstOrDefault())
                                      }).ToList();

                        // The parts are taken from the first GivenName, MiddleName and FamilyName
                        // children found across all Patient elements.
                        ret.PatientName = ExtractName(patientElements);
                    }

                    //if it has not patient element, try to resolve idents from similar informations
                    if (!hasPatientElement || ret.Idents == null || ret.Idents.Count == 0)
                    {
                        // slå opp pasientinfo med patientId, for meldinger der avsender er pasienten
                        if (patientId.HasValue)
                        {
                            // Fallback for when there is no Patient element or it produced no
                            // idents. A supplied patientId takes precedence over the prescription
                            // route, and the lookup replaces Idents and PatientName only if the
                            // repository returns a patient.
                            LookupPatient(patientId.Value, ret);
                        }
                        // quickfix, kun hadde message uten patient element vi hadde var if message type ERM6, 
                        // quickfixet til å dekke ERM8 også
                        else if (ret.MessageType == "ERM6" || ret.MessageType == "ERM8")
                        {
                            // The prescription route applies only to types ERM6 and ERM8; it takes
                            // the first ReseptId anywhere below the first Document child of the
                            // root.
                            var documentEl = messageAsXml.Elements().Where(el => el.Name.LocalName == "Document").FirstOrDefault();
                            var reseptId = documentEl?.Descendants().Where(d => d.Name.LocalName == "ReseptId").FirstOrDefault()?.Value;
                            // A missing Document or a missing ReseptId leaves reseptId null and
                            // skips the query.
                            if (reseptId != null)
                            {
                                // Appends idents to the existing list rather than replacing it,
                                // and leaves PatientName unset.
                                SafeLookupPatientIdentsByReseptId(reseptId, ret);
                            }
                        }
                    }

                    // && binds tighter than ||, so this reads as Receiver when incoming or Sender
                    // when outgoing; the result is the Organisation elements under that party.
                    var communicationParties = from el in msgInfo.Elements()
                                               where el.Name.LocalName == "Receiver" && isIncoming == true ||
                                                     el.Name.LocalName == "Sender" && isIncoming == false
                                               from organization in el.Elements()
                                               where organization.Name.LocalName == "Organisation"
                                               select organization;

                    // The first OrganisationName among the children of the chosen Organisation
                    // elements.
                    ret.CommunicationParty = (from organizationName in communicationParties.Elements()
                                              where organizationName.Name.LocalName == "OrganisationName"
                                              select organizationName.Value).FirstOrDefault();

                    // HealthcareProfessional children of the same Organisation elements, joined by
                    // ExtractName; when none exist the result is an empty string, not null.
                    ret.HealthcareProfessional = ExtractName((from healthcareProfessional in communicationParties.Elements()
                                                              where healthcareProfessional.Name.LocalName == "HealthcareProfessional"
                                                              select healthcareProfessional));
                }
                else if (messageAsXml.Name.LocalName == "AppRec")
                {
                    // AppRec logs its root name itself as the message type.
                    ret.MessageType = messageAsXml.Name.LocalName;

                    // The AppRec id sits directly under the root, unlike MsgHead where it is under
                    // MsgInfo.
                    ret.MessageId = (from el in messageAsXml.Elements()
                                     where el.Name.LocalName == "Id"
                                     select el.Value).FirstOrDefault();

                    ret.MessageGenDate = SafeExtractDateTime((from el in messageAsXml.Elements()
                                                              where el.Name.LocalName == "GenDate"
                                                              select el.Value).FirstOrDefault());

                    // Inst elements under the HCP of the Receiver (incoming) or Sender (outgoing),
                    // with the same operator precedence as in the MsgHead branch.
                    var hcpElement = from el in messageAsXml.Elements()
                                     where el.Name.LocalName == "Receiver" && isIncoming == true ||
                                           el.Name.LocalName == "Sender" && isIncoming == false
                                     from hcpInst in el.Elements()
                                     where hcpInst.Name.LocalName == "HCP"
                                     from inst in hcpInst.Elements()
                                     where inst.Name.LocalName == "Inst"
                                     select inst;

                    // The institution's own Name child becomes the communication party.
                    ret.CommunicationParty = (from el in hcpElement.Elements()
                                              where el.Name.LocalName == "Name"
                                              select el.Value).FirstOrDefault();

                    var hcpPersonEl = from el in hcpElement.Elements()
                                      where el.Name.LocalName == "HCPerson"
                                      select el;

                    // The professional is the Name child of HCPerson under Inst, taken as one
                    // string instead of being assembled from parts.
                    ret.HealthcareProfessional = (from el in hcpPersonEl.Elements()
                                                  where el.Name.LocalName == "Name"
                                                  select el.Value).FirstOrDefault();

                    // The Id inside OriginalMsgId links this receipt to the message it
                    // acknowledges.
                    ret.AckedMessageId = (from orgMsgId in messageAsXml.Elements()
                                          where orgMsgId.Name.LocalName == "OriginalMsgId"
                                          from id in orgMsgId.Elements()
                                          where id.Name.LocalName == "Id"
                                          select id.Value).FirstOrDefault();
                }
                else if (messageAsXml.Name.LocalName == "SkrivKorrespondanseInfo")
                {
                    ret.MessageType = messageAsXml.Name.LocalName;
                    // No date is read from this payload; the current clock time is logged instead.
                    ret.MessageGenDate = clock.Now;

                    var patientEl = from el in messageAsXml.Elements()
                                    where el.Name.LocalName == "Pasient"
                                    select el;

                    // Idents, patient name and the user lookup are all skipped when there is no
                    // Pasient element, leaving only type and date.
                    if (patientEl.Count() > 0)
                    {
                        // Same Id-before-TypeId pairing as in the MsgHead branch, applied to
                        // Pasient elements.
                        ret.Idents = (from patient in patientEl
                                      from ident in patient.Elements()
                                      where ident.Name.LocalName == "Ident"
                                      from typeId in ident.Elements()
                                      where typeId.Name.LocalName == "TypeId"
                                      from id in typeId.ElementsBeforeSelf()
                                      where id.Name.LocalName == "Id"
                                      select new Ident
                                      {
                                          Id = id.Value,
                                          TypeId = (CV)CodingSystems.Identity.FromValue((from b in typeId.Attributes()
                                                                                         where b.Name.LocalName == "V"
                                                                                         select b.Value).FirstOrDefault())
                                      }).ToList();

                        // hente ut navn, så den er søkbar i meldingsloggen
                        var firstName = (from el in patientEl.Elements()
                                         where el.Name.LocalName == "Fornavn"
                                         select el.Value).FirstOrDefault() ?? string.Empty;
                        var middleName = (from el in patientEl.Elements()
                                          where el.Name.LocalName == "Mellomnavn"
                                          select el.Value).FirstOrDefault();
                        var lastName = (from el in patientEl.Elements()
                                        where el.Name.LocalName == "Etternavn"
                                        select el.Value).FirstOrDefault();

                        // Fornavn, Mellomnavn and Etternavn go in as the first, middle and last
                        // parts; the first was defaulted to empty above while the others may be
                        // null, which ConcatFullName treats as absent.
                        ret.PatientName = ConcatFullName(firstName, middleName, lastName);

                        // BrukerNavn inside LoginInfo is the user name looked up below.
                        var loginName = (from el in messageAsXml.Elements()
                                         where el.Name.LocalName == "LoginInfo"
                                         from login in el.Elements()
                                         where login.Name.LocalName == "BrukerNavn"
                                         select login.Value).FirstOrDefault();

                        if (!string.IsNullOrWhiteSpace(loginName))
                        {
                            // Both fields are set only when a user with that name is found;
                            // otherwise HealthcareProfessional and CommunicationParty stay unset.
                            var user = serviceLocator.Get<IUserRepository>().GetUserByUserName(loginName);
                            if (user != null)
                            {
                                ret.HealthcareProfessional = user.FullName;
                                ret.CommunicationParty = "EPJ";
                            }
                        }
                    }
                }
                else if (messageAsXml.Name.LocalName == "m30Request")
                {
                    ret.MessageType = messageAsXml.Name.LocalName;
                    // m30Request gets its type, the clock time and a fixed party; nothing else is
                    // read from the payload.
                    ret.MessageGenDate = clock.Now;
                    ret.CommunicationParty = "FEST";
                }
                else if (messageAsXml.Name.LocalName == "FEST")
                {
                    ret.MessageType = messageAsXml.Name.LocalName;
                    // FEST uses HentetDato as its generation date.
                    ret.MessageGenDate = SafeExtractDateTime((from el in messageAsXml.Elements()
                                                              where el.Name.LocalName == "HentetDato"
                                                              select el.Value).FirstOrDefault());
                    ret.CommunicationParty = "FEST";
                }
                else if (messageAsXml.Name.LocalName == "UnitRequest")
                {
                    ret.MessageType = messageAsXml.Name.LocalName;
                    // UnitRequest sets no date, so MessageGenDate keeps its default.
                    ret.CommunicationParty = "ORFU";
                }
                else if (messageAsXml.Name.LocalName == "FinnLegemidlerRequestType")
                {
                    // finn legemidler fra kjernejournalen
                    ret.MessageType = messageAsXml.Name.LocalName;
                    ret.CommunicationParty = "Kjernejournal";
                    ret.MessageGenDate = SafeExtractDateTime((from el in messageAsXml.Elements()
                                                              where el.Name.LocalName == "Timestamp"
                                                              select el.Value).FirstOrDefault());

                    // Nothing about the patient is read from this payload, so the patient comes
                    // only from patientId.
                    if (patientId != null)
                    {
                        LookupPatient(patientId.Value, ret);
                    }
                }
                else if (messageAsXml.Name.LocalName == "FinnLegemidlerRequest")
                {
                    // finn legemidler fra kjernejournalen
                    ret.MessageType = messageAsXml.Name.LocalName;
                    ret.CommunicationParty = "Kjernejournal";
                    ret.MessageGenDate = SafeExtractDateTime((from el in messageAsXml.Elements()
                                                              where el.Name.LocalName == "Timestamp"
                                                              select el.Value).FirstOrDefault());

                    // An Fnr in the payload is preferred; patientId is used only when Fnr is
                    // missing or whitespace.
                    var fnr = (from el in messageAsXml.Elements()
                               where el.Name.LocalName == "Fnr"
                               select el.Value).FirstOrDefault();

                    if (!string.IsNullOrWhiteSpace(fnr))
                    {
                        LookupPatient(fnr, ret);
                    }
                    else if (patientId != null)
                    {
                        LookupPatient(patientId.Value, ret);
                    }

                    // When hcUserId is given, the user repository supplies the professional's
                    // name.
                    if (hcUserId != null)
                    {
                        var user = serviceLocator.Get<IUserRepository>().GetUserByUserId(hcUserId.Value);
                        // Given and last name are joined with an empty middle part, so given "A"
                        // and last "B" give "A B".
                        ret.HealthcareProfessional = ConcatFullName(user.GivenName, string.Empty, user.LastName);
                    }
                }
                else
                {
                    // Unrecognised roots still get their root name logged as the type, with every
                    // other field left unset.
                    ret.MessageType = messageAsXml.Name.LocalName;
                }
            }

            return ret;
        }

        /// <summary>
        /// Since db query is wrapped in exceptions handling, the entire message will be processed and saved anyway
        /// </summary>
        private void LookupPatient(string identityValue, MessageLogMetadata ret)
        {
            // Looks up by an identity value taken from the message; the patient's Idents list and
            // FullName replace whatever the record held.
            var patient = serviceLocator.Get<IPatientRepository>().GetPatientLimitedInfoByFnrOrDnrValue(identityValue);

            if (patient != null)
            {
                ret.Idents = patient.Idents;
                ret.PatientName = patient.FullName;
            }
        }

        /// <summary>
        /// Since db query is wrapped in exceptions handling, the entire message will be processed and saved anyway
        /// </summary>
        private void LookupPatient(Guid patientId, MessageLogMetadata ret)
        {
            // Same replacement as the string overload, keyed by the patient's Guid.
            var patient = serviceLocator.Get<IPatientRepository>().GetPatientLimitedInfoById(patientId);

            if (patient != null)
            {
                ret.Idents = patient.Idents;
                ret.PatientName = patient.FullName;
            }
        }


        /// <summary>
        /// Since db query is wrapped in exceptions handling, the entire message will be processed and saved anyway
        /// </summary>
        private void SafeLookupPatientIdentsByReseptId(string reseptId, MessageLogMetadata ret)
        {
            // Any failure in connecting, querying or reading is swallowed; idents added before the
            // failure stay on the record.
            try
            {
                using (var connection = sqlConnection.OpenConnection(databaseConfiguration.DatabaseConnectionString))
                {
                    // Walks prescription to treatment to patient: Prescriptions rows with this
                    // ReseptRfId give TreatmentIds, those Treatments give PatientIds, and every
                    // PatientIdents row for those patients is returned.
                    using (var sqlCommand = new SqlCommand(@"select * from PatientIdents where PatientId in (select PatientId from Treatments where Id in (select TreatmentId from Prescriptions where ReseptRfId = @reseptId))", connection))
                    {
                        // Passed as a typed NVarChar(50) parameter instead of being spliced into
                        // the SQL text.
                        sqlCommand.Parameters.Add("@reseptId", System.Data.SqlDbType.NVarChar, 50).Value = reseptId;
                        var reader = sqlCommand.ExecuteReader();
                        if (reader.HasRows)
                        {
                            while (reader.Read())
                            {
                                // select * makes column order significant: the third column is
                                // read as the identity value and the second as its type code.
                                var identValue = reader.GetString(2);
                                var identType = reader.GetString(1);
                                // Rows with a blank value or blank type are skipped.
                                if (!string.IsNullOrWhiteSpace(identValue) && !string.IsNullOrWhiteSpace(identType))
                                {
                                    // The type code goes through CodingSystems.Identity.FromValue,
                                    // the same resolution used for the XML TypeId attributes.
                                    ret.Idents.Add(new Ident(reader.GetString(2), (CV)CodingSystems.Identity.FromValue(reader.GetString(1))));
                                }
                            }
                        }
                        // The reader is closed before the command and connection are disposed.
                        reader.Close();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Since dates aren't required, no need to track what and where the error may happen
        /// </summary>
        private static DateTime? SafeExtractDateTime(string date)
        {
            try
            {
                // Local mode converts a value carrying a zone offset into local time. Null or
                // unparseable input throws, and the catch below turns that into a null date.
                return XmlConvert.ToDateTime(date, XmlDateTimeSerializationMode.Local);
            }
            catch (Exception) { }

            return null;
        }

        /// <summary>
        /// Extract name but leaves GivenName, Middle and FamilyName in one string for free text searching
        /// </summary>
        private static string ExtractName(IEnumerable<XElement> elements)
        {
            // Each query searches the children of all given elements together, so with several
            // input elements the first matching part from any of them is used. GivenName defaults
            // to empty while MiddleName and FamilyName may be null.
            var firstName = (from el in elements.Elements()
                             where el.Name.LocalName == "GivenName"
                             select el.Value).FirstOrDefault() ?? string.Empty;
            var middleName = (from el in elements.Elements()
                              where el.Name.LocalName == "MiddleName"
                              select el.Value).FirstOrDefault();
            var lastName = (from el in elements.Elements()
                            where el.Name.LocalName == "FamilyName"
                            select el.Value).FirstOrDefault();

            return ConcatFullName(firstName, middleName, lastName);
        }

        private static string ConcatFullName(string firstName, string middleName, string lastName)
        {
            // A single space is inserted only between parts that are present: ("A", null, "C")
            // gives "A C", ("", "B", "C") gives "B C", ("A", "B", "") gives "A B", and all parts
            // absent gives "". A null or whitespace middle or last part is dropped, while
            // firstName is written out as given.
            return $"{firstName}{(!string.IsNullOrWhiteSpace(firstName) && !string.IsNullOrWhiteSpace(middleName) ? " " : string.Empty)}{(!string.IsNullOrWhiteSpace(middleName) ? middleName : string.Empty)}{((!string.IsNullOrWhiteSpace(firstName) || !string.IsNullOrWhiteSpace(middleName)) && !string.IsNullOrWhiteSpace(lastName) ? " " : string.Empty)}{(!string.IsNullOrWhiteSpace(lastName) ? lastName : string.Empty)}";
        }

        /// <summary>
        /// Since it's a Xml doc, store it in the log as-is; if it can't be parsed, no metadata is extracted
        /// </summary>
        private static XElement SafeParseMessage(string message)
        {
            try
            {
                // Only the root element is returned; ExtractMetadataFromMessage branches on its
                // local name.
                return XElement.Parse(message);
            }
            catch (Exception) { }

            // Null tells ExtractMetadataFromMessage the text could not be parsed, and it then
            // returns empty metadata.
            return null;
        }
    }
}
