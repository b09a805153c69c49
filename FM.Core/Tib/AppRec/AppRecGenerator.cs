/*
 * Builds APPREC receipt documents that answer an earlier message, and checks each one with the XML
 * validator before returning it. NewAck and NewNack both go through CreateAppRec, which fills the
 * fixed header fields and reverses the direction of travel. The original sender becomes the
 * receipt's receiver, and the original receiver becomes its sender. CopySender and CopyReceiver
 * turn each party's organisation identifiers into an institution id, using server configuration
 * and the institution repository. Each of these services is fetched from the service locator
 * inside its own RequestScope. A receipt that fails validation is thrown as a
 * DataStructureException instead of being returned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using FM.Common.DataModel;
using FM.Common.DataModel.AppRec.V2004_11_20;
using static FM.Common.DataModel.CodingSystems;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.Framework;
using FM.Common.Utilities;
using CV = FM.Common.DataModel.AppRec.V2004_11_20.CV;
using CS = FM.Common.DataModel.AppRec.V2004_11_20.CS;
using Receiver = FM.Common.DataModel.AppRec.V2004_11_20.Receiver;
using Sender = FM.Common.DataModel.AppRec.V2004_11_20.Sender;

namespace FM.Core.Tib.AppRec
{
    public class AppRecGenerator : IAppRecGenerator
    {
        private readonly IClock clock;
        private readonly IServiceLocator serviceLocator;

        public AppRecGenerator(IClock clock, IServiceLocator serviceLocator)
        {
            this.clock = clock;
            this.serviceLocator = serviceLocator;
        }

        /// <summary>
        /// Positive receipt: id, date, type, sender and receiver come straight from the original
        /// MsgInfo and the status is Ok; a validation failure propagates to the caller.
        /// </summary>
        public FM.Common.DataModel.AppRec.V2004_11_20.AppRec NewAck(FM.Common.DataModel.MsgHead.V2006_05_24.MsgHead messageToAck)
        {
            FM.Common.DataModel.AppRec.V2004_11_20.AppRec appRec = CreateAppRec(
																  messageToAck.MsgInfo.MsgId, 
																  messageToAck.MsgInfo.GenDate, 
																  (CodedString)messageToAck.MsgInfo.Type, 
																  messageToAck.MsgInfo.Sender, 
																  AppRecStatus.Ok, 
                                                                  messageToAck.MsgInfo.Receiver);

            AssertIsValid(appRec);

            return appRec;
        }

        /// <summary>
        /// Takes the original header values one by one, so a caller that could parse only part of a
        /// message can still answer it. errorType must carry the fixed coding-system identifier
        /// checked below, otherwise ArgumentException is thrown before anything is built.
        /// </summary>
        public FM.Common.DataModel.AppRec.V2004_11_20.AppRec NewNack(
                string originalMsgId, 
                DateTime originalMsgIssueDate, 
                CodedString originalMsgType, 
                FM.Common.DataModel.MsgHead.V2006_05_24.Sender originalMsgSender, 
                CodedValue errorType, 
                FM.Common.DataModel.MsgHead.V2006_05_24.Receiver originalMsgReceiver, 
                string errorMessage = null)
        {
            if (errorType.S != "2.16.578.1.12.4.1.1.8221")
                throw new ArgumentException(string.Format(@"ErrorType is not of correct type. S={0}, V={1}, DN={2}", errorType.S, errorType.V, errorType.DN));

            var result = CreateAppRec(
                    originalMsgId, 
                    originalMsgIssueDate, 
                    originalMsgType, 
                    originalMsgSender, 
                    AppRecStatus.Error, 
                    originalMsgReceiver);

            // Exactly one error entry: its code, display name and system come from errorType, and
            // OT carries the free-text errorMessage, which may be null.
            result.Error = new List<CV>
            {
                new FM.Common.DataModel.AppRec.V2004_11_20.CV
                {
                    V = errorType.V,
                    DN = errorType.DN,
                    OT = errorMessage,
                    S = errorType.S
                }
            };

            AssertIsValid(result);

            return result;
        }

        /// <summary>
        /// Wraps a copy of the receipt's untyped root in a new XDocument for the validator. Item1
        /// of the result is the verdict and Item2 the error text placed in the exception.
        /// </summary>
        private void AssertIsValid(FM.Common.DataModel.AppRec.V2004_11_20.AppRec appRec)
        {
            var validator = serviceLocator.Get<IXDocumentValidator>();
            var result = validator.IsValid(new XDocument(new XElement(appRec.Untyped)));
            var valid = result.Item1;
            var error = result.Item2;

            if (!valid)
                throw new DataStructureException(string.Format(@"AppRec XML does not validate. Error: {0}", error));
        }

        /// <summary>
        /// Fills every receipt-level field and leaves Error null for NewNack to set. The original
        /// message type is cast from the MsgHead coding to the AppRec CS shape.
        /// </summary>
        private FM.Common.DataModel.AppRec.V2004_11_20.AppRec CreateAppRec(string originalMsgId, DateTime originalMsgIssueDate, CodedString originalMsgType, FM.Common.DataModel.MsgHead.V2006_05_24.Sender originalMsgSender, CodedString status, FM.Common.DataModel.MsgHead.V2006_05_24.Receiver originalMsgReceiver)
        {
            // Receiver is built from the original sender and Sender from the original receiver, so
            // the receipt is addressed back to the party that sent the message.
            var result = new FM.Common.DataModel.AppRec.V2004_11_20.AppRec()
                            {
                                Error = null,
                                // Denne feltbetegnelse refererer til tidspunktet hvor meddelelsen (beskeden) blev dannet (ikke at vi genererer en AR)
                                GenDate = clock.Now,
                                // Dette er meddelelsens (beskedens) ID (en unik GUID)
                                Id = SequentialGuid.NewGuid().ToString(),
                                // Versionsnummer på kladden, som implementationen er baseret på.
                                MIGversion = "1.0 2004-11-21",
                                MsgType = new FM.Common.DataModel.AppRec.V2004_11_20.CS
                                          {
                                                  V = "APPREC"
                                          },
                                OriginalMsgId = new OriginalMsgId
                                                {
                                                        Id = originalMsgId,
                                                        IssueDate = originalMsgIssueDate,
                                                        MsgType = (FM.Common.DataModel.AppRec.V2004_11_20.CS)originalMsgType,
                                                },
                                Receiver = CopySender(originalMsgSender),
                                Sender = CopyReceiver(originalMsgReceiver),
                                SoftwareName = @"ForskrivningsModul",
                                Status = (FM.Common.DataModel.AppRec.V2004_11_20.CS)status
                            };
            return result;
        }

        /// <summary>
        /// Picks one identifier for the original sender's institution in priority order. First
        /// comes an ident of the Her type. Next, if the organisation has an Enh ident equal to the
        /// configured RfOrganizationalId, a new Her ident is built that holds the configured
        /// RfHerId. Otherwise the first ident is used. The remaining idents become AdditionalId
        /// entries.
        /// </summary>
        private FM.Common.DataModel.AppRec.V2004_11_20.Receiver CopySender(FM.Common.DataModel.MsgHead.V2006_05_24.Sender sender)
        {
            var organisation = sender?.Organisation;
            Ident ident = null;
            if (organisation != null)
            {
                ident = organisation.Ident.Where(id => id.TypeId?.V == IdTypesForOrganizations.Her.V).FirstOrDefault();
                if (ident == null)
                {
                    using (new RequestScope())
                    {
                        var serverConfiguration = serviceLocator.Get<IServerConfiguration>();
                        // Example: with only an Enh ident 123, RfOrganizationalId 123 and RfHerId
                        // 456, the chosen ident is Her 456. The Enh ident 123 differs from it in
                        // both Id and type, so it is listed as an additional id.
                        var idEnh = organisation.Ident.Where(id => id.TypeId?.V == IdTypesForOrganizations.Enh.V && id.Id == serverConfiguration.RfOrganizationalId).FirstOrDefault();
                        if (idEnh != null)
                        {
                            ident = new Ident
                            {
                                Id = serverConfiguration.RfHerId,
                                TypeId = (FM.Common.DataModel.MsgHead.V2006_05_24.CV)IdTypesForOrganizations.Her
                            };
                        }
                    }
                }
                // Reached when neither rule matched; an empty Ident list leaves ident null.
                if (ident == null)
                {
                    ident = organisation.Ident.FirstOrDefault();
                }
            }
            // A missing organisation counts as one with no idents. An ident is kept only if both
            // its Id and its TypeId differ from the chosen one, and nothing is kept when no ident
            // was chosen.
            var additionalIds = (organisation ?? new Organisation { Ident = new List<Ident>() }).Ident
                                     .Where(id => ident != null && id.Id != ident.Id && id.TypeId != ident.TypeId)
                                     .Select((Ident id) =>
                                                   {
                                                       return new AdditionalId
                                                              {
                                                                  Id = id.Id,
                                                                  Type = new CS
                                                                         {
                                                                             V = id.TypeId?.V ?? "",
                                                                             DN = id.TypeId?.DN ?? ""
                                                                         }
                                                              };
                                                   }).ToList();
            // A missing organisation or ident yields empty strings for name, id and type.
            // AdditionalId is null rather than an empty list when there are no additional ids.
            var result = new FM.Common.DataModel.AppRec.V2004_11_20.Receiver()
            {
                HCP = new HCP()
                {
                    Inst = new Inst()
                    {
                        Name = organisation == null ? "" : organisation.OrganisationName,
                        Id = ident == null ? "" : ident.Id,
                        TypeId = new CS
                        {
                            V = ident?.TypeId?.V ?? "",
                            DN = ident?.TypeId?.DN ?? ""
                        },
                        AdditionalId = additionalIds.Any() ? additionalIds : null
                    }
                },
                Role = new FM.Common.DataModel.AppRec.V2004_11_20.Role(
                new CS
                {
                    V = @"RECEIVER"
                })
            };
            return result;
        }


        /// <summary>
        /// Identifies the original receiver's institution only through the institution repository.
        /// If its idents match a stored institution, the receipt sender gets a Her ident holding
        /// that institution's HerId; otherwise its id and type are empty strings. Unlike
        /// CopySender, there is no fallback to the message's own idents and no AdditionalId.
        /// </summary>
        private Sender CopyReceiver(FM.Common.DataModel.MsgHead.V2006_05_24.Receiver receiver)
        {
            var organisation = receiver?.Organisation;
            Ident ident = null;
            if (organisation != null)
            {
                var institution = FindInstitution(organisation.Ident);
                if (institution != null)
                {
                    ident = new Ident
                    {
                        Id = institution.HerId,
                        TypeId = (FM.Common.DataModel.MsgHead.V2006_05_24.CV)IdTypesForOrganizations.Her
                    };
                }

            }
        
            var result = new Sender
                         {
                             HCP = new HCP
                                   {
                                       Inst = new Inst
                                              {
                                                  Name = organisation == null ? "" : organisation.OrganisationName,
                                                  Id = ident == null ? "" : ident.Id,
                                                  TypeId = new CS
                                                  {
                                                      V = ident == null ? "" : ident.TypeId.V,
                                                      DN = ident == null ? "" : ident.TypeId.DN
                                                  }
                                              }
                                   },
                             Role = new FM.Common.DataModel.AppRec.V2004_11_20.Role(
                new CS
                {
                    V = "SENDER"
                })
                         };
            return result;
        }
        

        /// <summary>
        /// The repository lookup runs in its own RequestScope, which is disposed as soon as the
        /// result is returned.
        /// </summary>
        private Institution FindInstitution(IList<Ident> ident)
        {
            using (new RequestScope())
            {
                return serviceLocator.Get<FM.Core.Repositories.IInstitutionRepository>().GetInstitutionByIdents(ident, true);
            }

        }

    }
}
