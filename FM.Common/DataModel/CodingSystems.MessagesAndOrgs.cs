/*
 * Defines fixed code lists used in message exchange: application receipt error and status codes,
 * message type codes, health service type lists, roles towards a patient, organisation types and
 * organisation id types, plus a helper that tidies person identifiers. Each nested static class
 * pairs a code system Oid with its entries, built either in code or, for four service lists, from
 * XML files read through LoadXmlResource. Every static constructor in this file sorts its list by
 * display name with CompareByDn, while MessageType.All, built by a field initialiser, keeps
 * declaration order. Lookups such as MessageType.FromValue and RoleToPatient.FromValue match on
 * the code V and, when nothing matches, return an entry whose DN is UnknownCode rather than
 * failing. Identity.GetValidOrNull and RoleToPatient.GetValidOrNull turn incoming coded values
 * into new objects or null.
 */
namespace FM.Common.DataModel
{
   using System;
   using System.Collections.Generic;
   using System.Linq;
   using System.Xml.Linq;
   using FM.Common.DataModel.MsgHead.V2006_05_24;

   public partial class CodingSystems : ICodingSystems
   {
      public static partial class Identity
      {
       /// <summary>
       /// Get an Ident object if it carries a valid typeId, otherwise null.
       /// </summary>
       /// <param name="ident">Note that this method will turn an invalid typeId like FNR4 into a valid one (or null).</param>
       public static Ident GetValidOrNull(Ident ident)
         {
            // Starts as null, so any path below that does not build a new Ident returns null, such
            // as a blank Id or a type that cannot be resolved. A non-null result is always a
            // freshly built Ident, not the caller's object.
            Ident result = null;

            // The ?. makes a null ident count the same as a blank Id, and both skip every check.
            // Whitespace-only Ids such as "   " are treated as missing too.
            if (!String.IsNullOrWhiteSpace(ident?.Id))
            {
               // cv may itself be null. The two flags use ?., so a missing TypeId makes hasId and
               // hasDN both false, which falls through both branches and yields null.
               CV cv = ident.TypeId;
               bool hasId = !String.IsNullOrWhiteSpace(cv?.V);
               bool hasDN = !String.IsNullOrWhiteSpace(cv?.DN);

               // When both the code and the display name are present, the TypeId is taken as
               // given, with no lookup, and the same CV object is reused in the result. Only the
               // Hpr type gets its Id left-padded with zeros to 9 characters, so "12345" becomes
               // "000012345". An Id of 9 or more characters is kept as it is, since PadLeft never
               // trims.
               if (hasId && hasDN)
               {
                  // At least one value that is non blank, valid and tells us what the type is should be OK. No
                  // poking about discovering what is most probable - it will most likely cause more harm than
                  // it will solve. Too many assumptions may be wrong.
                  result = new Ident { Id = cv.V == Hpr.V ? ident.Id.PadLeft(9, '0') : ident.Id, TypeId = cv };
               }
               else if (hasId != hasDN)
               {
                  // If they are intent on being messy, we will fix their messingnuss.
                  cv = FromTypeIdOrNull(ident.TypeId);

                  // This point is reached when exactly one of the code or the display name was
                  // present. The original TypeId was passed through FromTypeIdOrNull, and a null
                  // answer leaves result null, so the whole Ident is rejected.
                  if (cv != null)
                  {
                     // Applies the same padding rule as the first branch, but tests the resolved
                     // cv. A repaired TypeId whose code turns out to be Hpr.V therefore also gets
                     // its Id padded.
                     result = new Ident { Id = cv.V == Hpr.V ? ident.Id.PadLeft(9, '0') : ident.Id, TypeId = cv };
                  }
               }
            }
            
            // Returns null for a null or blank Id, for a TypeId with neither a code nor a display
            // name, and for a one-sided TypeId that FromTypeIdOrNull cannot resolve.
            return result;
         }


      /// <summary>
      /// Only the identity code values listed here count as person identifier types. A new type
      /// needs adding here as well as being declared.
      /// </summary>
      // The same list stands in CodingSystems.cs, the other piece of Identity.
      //public static readonly IList<CodedValue> AllIdentities = new List<CodedValue>
      //{
      //  Fnr, Dnr, Hnr, Hpr, Her, Pnr, Sef, Dkf, Ssn, Fpn, Uid, Duf, Fhn, Xxx
      //};

      }

      /// <summary>
      /// Holds the error codes for application receipts. The constants are the raw V codes, grouped
      /// by letter prefix: T for XML and format, S for signature, E for content such as message id,
      /// recipient and patient, and X for anything else. AllValues pairs each code with its display
      /// text under Oid.
      /// </summary>
      public static class AppRecError
      {
         /// <summary>
         /// Code system identifier written into S of every AllValues entry; the constants below
         /// carry only the V part.
         /// </summary>
         public const string Oid = "2.16.578.1.12.4.1.1.8221";

         public const string XML_NOT_WELL_FORMED = "T01";
         public const string XML_NOT_VALID = "T02";
         public const string MESSAGEFORMAT_NOT_SUPPORTED = "T10";
         public const string XML_OTHER_ERROR = "T99";
         public const string SIGNATURE_ERROR = "S01";
         public const string SIGNATURE_CERTIFICATE_NOT_VALID = "S02";
         public const string SIGNATURE_CERTIFICATE_REVOKED = "S03";
         public const string SIGNATURE_OTHER_ERROR = "S99";
         public const string MESSAGE_ID_NOT_VALID = "E10";
         public const string DOCTOR_NOT_FOUND = "E20";
         public const string RECIPIENT_NOT_FOUND = "E21";
         public const string PATIENT_FODSELNUMMER_MISSING = "E30";
         public const string PATIENT_FODSELNUMMER_ERROR = "E31";
         public const string PATIENT_NAME_MISSING = "E32";
         public const string PATIENT_NOT_FOUND = "E35";
         public const string PATIENT_INFORMATION_INSUFFICIENT = "E36";
         public const string PATIENT_FODSELNUMMER_OR_DNUMMER_NOT_VALID = "E53";
         public const string PATIENT_FODSELNUMMER_NOT_FOUND = "E54";
         public const string OTHER_ERROR = "X99";

         /// <summary>
         /// Filled once by the static constructor. The private setter blocks reassignment from
         /// outside, but every caller receives the same list instance, not a copy like the
         /// XML-backed classes below hand out.
         /// </summary>
         public static List<CodedValue> AllValues { get; private set; }

         static AppRecError()
         {
            // All 19 entries take their V from the class constants, so a code in this list always
            // matches the constant compared elsewhere.
            AllValues = new List<CodedValue>
           {
              new CodedValue { V = XML_NOT_WELL_FORMED, S = Oid, DN  = "Ikke XML / ikke 'well formed' / uleselig" },
              new CodedValue { V = XML_NOT_VALID, S = Oid, DN  = "XML validerer ikke" },
              new CodedValue { V = MESSAGEFORMAT_NOT_SUPPORTED, S = Oid, DN  = "Støtter ikke meldingsformatet" },
              new CodedValue { V = XML_OTHER_ERROR, S = Oid, DN  = "Annen feil på format" },
              new CodedValue { V = SIGNATURE_ERROR, S = Oid, DN  = "Feil på signatur" },
              new CodedValue { V = SIGNATURE_CERTIFICATE_NOT_VALID, S = Oid, DN  = "Ugyldig sertifikat" },
              new CodedValue { V = SIGNATURE_CERTIFICATE_REVOKED, S = Oid, DN  = "Tilbaketrukket sertifikat" },
              new CodedValue { V = SIGNATURE_OTHER_ERROR, S = Oid, DN  = "Annen feil på signatur eller sertifikat" },
              new CodedValue { V = MESSAGE_ID_NOT_VALID, S = Oid, DN  = "Ugyldig meldingsidentifikator" },
              new CodedValue { V = DOCTOR_NOT_FOUND, S = Oid, DN  = "Lege finnes ikke" },
              new CodedValue { V = RECIPIENT_NOT_FOUND, S = Oid, DN  = "Mottaker finnes ikke" },
              new CodedValue { V = PATIENT_FODSELNUMMER_MISSING, S = Oid, DN  = "Pasientens fødselsnummer mangler" },
              new CodedValue { V = PATIENT_FODSELNUMMER_ERROR, S = Oid, DN  = "Pasientens fødselsnummer er feil" },
              new CodedValue { V = PATIENT_NAME_MISSING, S = Oid, DN  = "Pasientens navn mangler" },
              new CodedValue { V = PATIENT_NOT_FOUND, S = Oid, DN  = "Pasienten finnes ikke i mottakersystemet" },
              new CodedValue { V = PATIENT_INFORMATION_INSUFFICIENT, S = Oid, DN  = "Pasientopplysninger er utilstrekkelige" },
              new CodedValue { V = PATIENT_FODSELNUMMER_OR_DNUMMER_NOT_VALID, S = Oid, DN  = "Pasientens fødselsnummer eller D-nummer finnes ikke registrert i Folkeregisteret." },
              new CodedValue { V = PATIENT_FODSELNUMMER_NOT_FOUND, S = Oid, DN  = "Pasientens fødselsnummer er ikke registrert i mottagersystemet" },
              new CodedValue { V = OTHER_ERROR, S = Oid, DN  = "Annen feil" }
            };
            // After sorting by display name, AllValues is no longer in code order, so callers must
            // find entries by V rather than by position.
            AllValues.Sort(CodedValue.CompareByDn);
         }
      }

      /// <summary>
      /// Overall status of an application receipt, held as three shared CodedString values with no
      /// S, plus a test for failure.
      /// </summary>
      public static class AppRecStatus
      {
         public const string Oid = "2.16.578.1.12.4.1.1.8258";

         /// <summary>
         /// Treats exactly two statuses as success: Ok ("1") and ContentError ("3"), which means OK
         /// with an error in a sub-message. A null status returns false. Error ("2") and any other
         /// value return true, including an unknown "7" or a CodedString whose V is null. The
         /// comparison goes by V, so a new CodedString with V "1" counts as Ok.
         /// </summary>
         public static bool IsError(CodedString cs)
         {
            return cs != null && cs.V != Ok.V && cs.V != ContentError.V;
         }


         /// <summary>
         /// IsError reads these fields on every call, so it matches by V text and not by object
         /// identity.
         /// </summary>
         public static CodedString Ok = new CodedString { V = "1", DN = "OK" };
         public static CodedString Error = new CodedString { V = "2", DN = "Avvist" };
         public static CodedString ContentError = new CodedString { V = "3", DN = "OK, feil i delmelding" };
      }

      /// <summary>
      /// Message type codes and their display texts, each kept as a const pair and as a factory
      /// method that builds a CodedString from that pair.
      /// </summary>
      public static class MessageType
      {
         public const string Resept = "ERM1";
         public const string ReseptText = "Resept";
         public const string ReseptCancel = "ERM5";
         public const string ReseptCancelText = "Tilbakekalling av resept";
         public const string ReseptCancelReceipt = "ERM52";
         public const string ReseptCancelReceiptText = "Kvittering på tilbakekalling av resept";
         public const string RequestMoreRefNumbers = "ERM41";
         public const string RequestMoreRefNumbersText = "Forespørsel om referansenummere";
         public const string RefNumbers = "ERM42";
         public const string RefNumbersText = "Referansenummer";

         /// <summary>
         /// Apprec is only a constant here: no factory returns it and All does not list it, so
         /// FromValue treats "APPREC" like any other unlisted code.
         /// </summary>
         public const string Apprec = "APPREC";

         public const string RfPrescriptionsForPatientRequest = "ERM95";
         public const string RfPrescriptionForPatientRequestText = "Forespørsel om tilgjengelige resepter på pasient (rekvirent)";

         public const string RfPrescriptionsForPatientResponse = "ERM96";
         public const string RfPrescriptionForPatientResponseText = "Forespørsel om tilgjengelige resepter på pasient (rekvirent)";

         public const string RfPatientApprovalRequest = "ERM241";
         public const string RfPatientApprovalRequestText = "Samtykkeregistrering";

         public const string RfPatientApprovalResponse = "ERM242";
         public const string RfPatientApprovalResponseText = "Svar samtykke";

         public const string SoknadHelfo = "ERM2";
         public const string SoknadHelfoText = "Individuell søknad om refusjon til HELFO";

         public const string SisteUtlevering = "SU";
         public const string SisteUtleveringText = "Siste utlevering";

         public const string DeliveryReport = "ERM6";
         public const string DeliveryReportText = "Utleveringsrapport rekvirent";

         public const string RecalledRfPrescription = "ERM7";
         public const string RecalledRfPrescriptionText = "Slettet resept i RF";

         public const string DeliveryReportGp = "ERM8";
         public const string DeliveryReportGpText = "Utleveringsrapport fastlege";

         public const string DeliveryReportKj = "ERM81";
         public const string DeliveryReportKjText = "UtleveringsrapportKjernejournal";

         public const string HelfoApplicationAnswer = "ERM12";
         public const string HelfoApplicationAnswerText = "Søknadssvar - Individuell søknad om refusjon til HELFO";

         public const string SlvApplicationAnswer = "ERM15";
         public const string SlvApplicationAnswerText = "Søknadssvar fra Direktoratet for medisinske produkter";

         public const string Verify = "ERMV";
         public const string VerifyText = "Verify";

         public const string RfM251 = "ERM251";
         public const string RfM251Text = "Varer i bruk";

         public const string RfM252 = "ERM252";
         public const string RfM252Text = "Varer i bruk";

         public const string RfM253 = "ERM253";
         public const string RfM253Text = "Varer i bruk";

         public const string RegisterMultidoseDoctor = "ERM271";
         public const string RegisterMultidoseDoctorText = "Registrering av multidoseansvarlig.";

         public const string RegisterMultidoseDoctorResponse = "ERM272";
         public const string RegisterMultidoseDoctorResponseText = "Svar på registrering av multidoseansvarlig";

         public const string ChangeMultidoseDoctor = "ERM28";
         public const string ChangeMultidoseDoctorText = "Endring av multidoseansvarlig lege";

         public const string QueryForLib = "ERM911";
         public const string QueryForLibText = "Forespørsel om varer i bruk";

         public const string QueryForLibResponse = "ERM912";
         public const string QueryForLibResponseText = "Nedlasting av varer i bruk";

         public const string RfDeliveriesForPrescription = "ERM97";
         public const string RfDeliveriesForPrescriptionText = "Forespørsel om utleveringer på resept";

         public const string DeliveriesByPrescription = "ERM98";
         public const string DeliveriesByPrescriptionText = "Utleveringer på resept";

         public const string QueryForChangedMultidosePatients = "ERM921";
         public const string QueryForChangedMultidosePatientsText = "Hent endrede multidosepasienter";

         public const string QueryForChangedMultidosePatientsResponse = "ERM922";
         public const string QueryForChangedMultidosePatientsResponseText = "Endrede multidosepasienter";

         /// <summary>
         /// Each factory returns a new instance on every call, so a caller can change its result
         /// without affecting All or other callers.
         /// </summary>
         public static CodedString MessageTypeM1()
         {
            return new CodedString { V = Resept, DN = ReseptText };
         }

         public static CodedString MessageTypeM5()
         {
            return new CodedString { V = ReseptCancel, DN = ReseptCancelText };
         }

         public static CodedString MessageTypeM52()
         {
            return new CodedString { V = ReseptCancelReceipt, DN = ReseptCancelReceiptText };
         }

         public static CodedString MessageTypeM41()
         {
            return new CodedString { V = RequestMoreRefNumbers, DN = RequestMoreRefNumbersText };
         }

         public static CodedString MessageTypeM42()
         {
            return new CodedString { V = RefNumbers, DN = RefNumbersText };
         }

         public static CodedString MessageTypeM95()
         {
            return new CodedString { V = RfPrescriptionsForPatientRequest, DN = "Forespørsel om tilgjengelige resepter på pasient (rekvirent)" };
         }

         public static CodedString MessageTypeM6()
         {
            return new CodedString { V = DeliveryReport, DN = DeliveryReportText };
         }

         public static CodedString MessageTypeM7()
         {
            return new CodedString { V = RecalledRfPrescription, DN = RecalledRfPrescriptionText };
         }

         public static CodedString MessageTypeM8()
         {
            return new CodedString { V = DeliveryReportGp, DN = DeliveryReportGpText };
         }

         public static CodedString MessageTypeM81()
         {
            return new CodedString { V = DeliveryReportKj, DN = DeliveryReportKjText };
         }

         public static CodedString MessageTypeM12()
         {
            return new CodedString { V = HelfoApplicationAnswer, DN = HelfoApplicationAnswerText };
         }

         public static CodedString MessageTypeM15()
         {
            return new CodedString { V = SlvApplicationAnswer, DN = SlvApplicationAnswerText };
         }

         public static CodedString MessageTypeM96()
         {
            return new CodedString { V = RfPrescriptionsForPatientResponse, DN = "Forespørsel om tilgjengelige resepter på pasient (rekvirent)" };
         }

         public static CodedString MessageTypeM241()
         {
            return new CodedString { V = RfPatientApprovalRequest, DN = RfPatientApprovalRequestText };
         }

         public static CodedString MessageTypeM242()
         {
            return new CodedString { V = RfPatientApprovalResponse, DN = RfPatientApprovalResponseText };
         }

         public static CodedString MessageTypeM2()
         {
            return new CodedString { V = SoknadHelfo, DN = SoknadHelfoText };
         }

         public static CodedString MessageTypeMV()
         {
            return new CodedString { V = Verify, DN = VerifyText };
         }

         /// <summary>
         /// ERM251, ERM252 and ERM253 share the display name "Varer i bruk", so only V tells these
         /// three apart.
         /// </summary>
         public static CodedString MessageTypeM251()
         {
            return new CodedString { V = RfM251, DN = "Varer i bruk" };
         }

         public static CodedString MessageTypeM252()
         {
            return new CodedString {V = RfM252, DN = "Varer i bruk"};
         }

         public static CodedString MessageTypeM253()
         {
            return new CodedString { V = RfM253, DN = "Varer i bruk" };
         }

         public static CodedString MessageTypeM271()
         {
            return new CodedString { V = RegisterMultidoseDoctor, DN = RegisterMultidoseDoctorText };
         }

         public static CodedString MessageTypeM272()
         {
            return new CodedString { V = RegisterMultidoseDoctorResponse, DN = RegisterMultidoseDoctorResponseText };
         }

         public static CodedString MessageTypeM28()
         {
            return new CodedString { V = ChangeMultidoseDoctor, DN = ChangeMultidoseDoctorText };
         }

         public static CodedString MessageTypeM911()
         {
            return new CodedString { V = QueryForLib, DN = QueryForLibText};
         }

         public static CodedString MessageTypeM912()
         {
            return new CodedString { V = QueryForLibResponse, DN = QueryForLibResponseText };
         }

         public static CodedString MessageTypeSisteUtlevering()
         {
            return new CodedString { V = SisteUtlevering, DN = SisteUtleveringText };
         }

         public static CodedString MessageTypeM97()
         {
            return new CodedString { V = RfDeliveriesForPrescription, DN =  RfDeliveriesForPrescriptionText };
         }

         public static CodedString MessageTypeM98()
         {
            return new CodedString { V = DeliveriesByPrescription, DN = DeliveriesByPrescriptionText };
         }

         public static CodedString MessageTypeM921()
         {
            return new CodedString { V = QueryForChangedMultidosePatients, DN = QueryForChangedMultidosePatientsText };
         }

         public static CodedString MessageTypeM922()
         {
            return new CodedString { V = QueryForChangedMultidosePatientsResponse, DN = QueryForChangedMultidosePatientsResponseText };
         }

         /// <summary>
         /// Searches All for an exact, case-sensitive match on V. A hit returns the instance held
         /// in All, not a copy. A miss, including a null V, returns a new CodedString that keeps
         /// the given V, with DN set to UnknownCode. Example: "ERM6" gives the All entry whose DN
         /// is "Utleveringsrapport rekvirent", while "erm6" or "ERM99" come back unchanged with DN
         /// UnknownCode.
         /// </summary>
         public static CodedString FromValue(string V)
         {
            var messageType = All.FirstOrDefault(a => a.V == V);
            if (messageType == null)
            {
                messageType = new CodedString();
                messageType.V = V;
                messageType.DN = UnknownCode;
            }

            return messageType;
         }

         /// <summary>
         /// True only for the four delivery codes ERM6, ERM8, ERM81 and SU. Each call builds four
         /// temporary CodedStrings just to read their V. Example: "ERM81" gives true, while "ERM7"
         /// and null give false.
         /// </summary>
         public static bool IsDelivery(string v)
         {
            return v == MessageTypeM6().V || v == MessageTypeM8().V || v == MessageTypeM81().V || v == MessageTypeSisteUtlevering().V;
         }

         /// <summary>
         /// Static field initialisers run in textual order, but the factories read only const
         /// strings, so All can be built here. It holds 30 entries and is not sorted, so it keeps
         /// declaration order, and FromValue returns the first match in that order.
         /// </summary>
         public static List<CodedString> All = new List<CodedString>
         {
            MessageTypeM1(),
            MessageTypeM5(),
            MessageTypeM52(),
            MessageTypeM41(),
            MessageTypeM42(),
            MessageTypeM95(),
            MessageTypeM6(),
            MessageTypeM7(),
            MessageTypeM8(),
            MessageTypeM81(),
            MessageTypeM12(),
            MessageTypeM15(),
            MessageTypeM96(),
            MessageTypeM241(),
            MessageTypeM242(),
            MessageTypeM2(),
            MessageTypeMV(),
            MessageTypeM251(),
            MessageTypeM252(),
            MessageTypeM253(),
            MessageTypeM271(),
            MessageTypeM272(),
            MessageTypeM28(),
            MessageTypeM911(),
            MessageTypeM912(),
            MessageTypeSisteUtlevering(),
            MessageTypeM97(),
            MessageTypeM98(),
            MessageTypeM921(),
            MessageTypeM922()
         };

      }

      /// <summary>
      /// Value set whose entries come from KV8627.xml rather than from code. The static constructor
      /// loads the file once, on first use of the class.
      /// </summary>
      public static class ServiceTypesWithinSpecialistHealthcareService
      {
         public const string Oid = "2.16.578.1.12.4.1.1.8627";

         /// <summary>
         /// Private master list. All returns a new List on each read, so sorting or editing that
         /// copy leaves this list unchanged, though the CodedValue objects inside are shared.
         /// </summary>
         private static List<CodedValue> allItems;

         public static string Name { get; private set; }

         public static List<CodedValue> All
         {
            get { return new List<CodedValue>(allItems); }
         }

         static ServiceTypesWithinSpecialistHealthcareService()
         {
            // The root element must carry a Name attribute. If it is missing, Attribute returns
            // null and .Value throws; inside a static constructor this surfaces as
            // TypeInitializationException, and the class stays unusable for the life of the
            // application domain.
            XElement element = LoadXmlResource("KV8627.xml");

            Name = element.Attribute("Name").Value;

            allItems = new List<CodedValue>();
            // Each child element of the root becomes one entry through the explicit XElement-to-CV
            // conversion. S is then set to this class's Oid, so every entry carries it whatever
            // the element held.
            foreach (var x in element.Elements())
            {
               CV newCv = (CV)x;
               newCv.S = Oid;
               allItems.Add(newCv);
            }

            // Sorted by display name, so All follows DN order rather than the order of elements in
            // the file.
            allItems.Sort(CodedValue.CompareByDn);
         }
      }


      /// <summary>
      /// Follows the same loading steps as ServiceTypesWithinSpecialistHealthcareService, but reads
      /// KV8652.xml and stamps this class's own Oid on each entry.
      /// </summary>
      public static class NonClinicalServices
      {
         public const string Oid = "2.16.578.1.12.4.1.1.8652";

         private static List<CodedValue> allItems;

         public static string Name { get; private set; }

         public static List<CodedValue> All
         {
            get { return new List<CodedValue>(allItems); }
         }

         static NonClinicalServices()
         {
            XElement element = LoadXmlResource(@"KV8652.xml");

            // As in the class above, a missing Name attribute on the root makes the static
            // constructor throw and the whole class unusable.
            Name = element.Attribute("Name").Value;

            allItems = new List<CodedValue>();
            foreach (var x in element.Elements())
            {
               CV newCv = (CV)x;
               newCv.S = Oid;
               allItems.Add(newCv);
            }

            allItems.Sort(CodedValue.CompareByDn);

         }
      }

      /// <summary>
      /// Unlike its XML-backed neighbours, this value set is written out in code, with a fixed Name
      /// and nine entries that also carry explanatory OT text.
      /// </summary>
      public static class GeneralClinicalServices
      {
         public const string Oid = "2.16.578.1.12.4.1.1.8653";

         public static string Name { get; private set; }

         /// <summary>
         /// All is the list itself, not a copy, so any change made through it is seen by every
         /// later reader.
         /// </summary>
         public static List<CodedValue> All { get; private set; }

         static GeneralClinicalServices()
         {
            Name = "Generelle kliniske tjenester";

             All = new List<CodedValue>
             {
                 new CodedValue {V = "1", DN = "Pleietjenester", OT = "Sengeposter. Inkluderer alle typer, 5-døgnsposter og liknende", S = Oid},
                 new CodedValue {V = "2", DN = "Pasienthotell", OT = "Hotell som er godkjent som sykehus ihht. spesialisthelsetjenesteloven (eller sykehusloven)", S = Oid},
                 new CodedValue {V = "3", DN = "Pasientmottak, elektiv", OT = "Mottak av pasienter for elektivt innleggelse, ikke akuttmottak", S = Oid},
                 new CodedValue {V = "4", DN = "Legevakt", OT = "", S = Oid},
                 new CodedValue {V = "5", DN = "Vurdering av henvisning", OT = "I henhold til pasientrettighetsloven", S = Oid},
                 new CodedValue {V = "6", DN = "Akuttmottak", OT = "Også akuttmottak med redusert funksjon. Reduksjon mht natt, faglig innhold e.a.", S = Oid},
                 new CodedValue {V = "7", DN = "Ambulansetjeneste, ordinær", OT = "Vei- eller sjøbundet transport", S = Oid},
                 new CodedValue {V = "8", DN = "Luftambulanse", OT = "Helikopter-/flybåren transport", S = Oid},
                 new CodedValue {V = "9", DN = "AMK-sentral", OT = "Akuttmedisinsk beredskap", S = Oid}
             };

             // Sorted by DN, so the list does not follow the V codes 1 to 9.
             All.Sort(CodedValue.CompareByDn);
         }
      }

      /// <summary>
      /// Same XML loading steps as the other service lists, reading KV8654.xml and stamping this
      /// class's Oid on every entry.
      /// </summary>
      public static class ClinicalAndMedicalServices
      {
         public const string Oid = "2.16.578.1.12.4.1.1.8654";

         private static List<CodedValue> allItems;

         public static string Name { get; private set; }


         public static List<CodedValue> All
         {
            get { return new List<CodedValue>(allItems); }
         }

         static ClinicalAndMedicalServices()
         {
            XElement element = LoadXmlResource(@"KV8654.xml");

            Name = element.Attribute("Name").Value;

            allItems = new List<CodedValue>();
            foreach (var x in element.Elements())
            {
               CV newCv = (CV)x;
               newCv.S = Oid;
               allItems.Add(newCv);
            }

            allItems.Sort(CodedValue.CompareByDn);

         }
      }

      /// <summary>
      /// Same XML loading steps as the other service lists, reading KV8663.xml and stamping this
      /// class's Oid on every entry.
      /// </summary>
      public static class MunicipalHealthCareServices
      {
         public const string Oid = "2.16.578.1.12.4.1.1.8663";

         private static List<CodedValue> allItems;

         public static string Name { get; private set; }

         public static List<CodedValue> All
         {
            get { return new List<CodedValue>(allItems); }
         }

         static MunicipalHealthCareServices()
         {
            XElement element = LoadXmlResource(@"KV8663.xml");

            Name = element.Attribute("Name").Value;

            allItems = new List<CodedValue>();
            foreach (var x in element.Elements())
            {
               CV newCv = (CV)x;
               newCv.S = Oid;
               allItems.Add(newCv);
            }

            // All later returns copies of this list in DN order.
            allItems.Sort(CodedValue.CompareByDn);


         }
      }


      /// <summary>
      /// Roles a health worker can hold towards a patient, codes "3" to "24". Its lookups turn a
      /// raw code into a CS or CV and fall back to UnknownCode for codes not listed.
      /// </summary>
      public static class RoleToPatient
      {
         public const string Oid = "2.16.578.1.12.4.1.1.9034";

         /// <summary>
         /// Each property builds a new CodedString on every read, without S; the Oid is attached
         /// only by FromValueToCv.
         /// </summary>
         public static CodedString BehandlingsansvarligLege
         {
            get { return new CodedString { V = "3", DN = "Behandlingsansvarlig lege" }; }
         }

         public static CodedString Journalansvarlig
         {
            get { return new CodedString { V = "4", DN = "Journalansvarlig" }; }
         }

         public static CodedString Informasjonsansvarlig
         {
            get { return new CodedString { V = "5", DN = "Informasjonsansvarlig" }; }
         }

         public static CodedString Fastlege
         {
            get { return new CodedString { V = "6", DN = "Fastlege" }; }
         }

         public static CodedString FagligAnsvarlig
         {
            get { return new CodedString { V = "7", DN = "Faglig ansvarlig for vedtak i psykisk helsevern" }; }
         }

         public static CodedString Koordinator
         {
            get { return new CodedString { V = "8", DN = "Koordinator Individuel plan" }; }
         }

         public static CodedString Primærkontakt
         {
            get { return new CodedString { V = "9", DN = "Primærkontakt" }; }
         }

         public static CodedString UtskrivendeLege
         {
            get { return new CodedString { V = "10", DN = "Utskrivende lege" }; }
         }

         public static CodedString UtskrivendeSykepleier
         {
            get { return new CodedString { V = "11", DN = "Utskrivende sykepleier" }; }
         }

         public static CodedString InstituerendeLege
         {
            get { return new CodedString { V = "12", DN = "Instituerende lege" }; }
         }

         public static CodedString InnleggendeLege
         {
            get { return new CodedString { V = "13", DN = "Innleggende lege" }; }
         }

         public static CodedString AnsvarligJordmor
         {
            get { return new CodedString { V = "14", DN = "Ansvarlig jordmor" }; }
         }

         public static CodedString VikarForFastlege
         {
            get { return new CodedString { V = "15", DN = "Vikar for fastlege" }; }
         }

         public static CodedString Turnuslege
         {
            get { return new CodedString { V = "16", DN = "Turnuslege" }; }
         }

         public static CodedString ForlopskoordinatorKreft
         {
            get { return new CodedString { V = "17", DN = "Forløpskoordinator kreft" }; }
         }

         public static CodedString KoordinatorSpesialisthelsetjenesteloven
         {
            get { return new CodedString { V = "18", DN = "Koordinator (spesialisthelsetjenesteloven)" }; }
         }

         public static CodedString Kontaktlege
         {
            get { return new CodedString { V = "19", DN = "Kontaktlege" }; }
         }

         public static CodedString Kontaktpsykolog
         {
            get { return new CodedString { V = "20", DN = "Kontaktpsykolog" }; }
         }

         public static CodedString HelsefagligKontakt
         {
            get { return new CodedString { V = "21", DN = "Helsefaglig kontakt" }; }
         }

         public static CodedString KontaktIPrimarhelseteam
         {
            get { return new CodedString { V = "22", DN = "Kontakt i primærhelseteam" }; }
         }

         public static CodedString OnsketBehandler
         {
            get { return new CodedString { V = "23", DN = "Ønsket behandler" }; }
         }

         public static CodedString KontaktHosMottaker
         {
            get { return new CodedString { V = "24", DN = "Kontakt hos mottaker" }; }
         }
         /// <summary>
         /// Built once from the property getters, so it holds its own instances, separate from
         /// those that later property reads return.
         /// </summary>
         public static List<CodedString> All { get; private set; }

         static RoleToPatient()
         {
            All = new List<CodedString>
            {
               BehandlingsansvarligLege,
               Journalansvarlig,
               Informasjonsansvarlig,
               Fastlege,
               FagligAnsvarlig,
               Koordinator,
               Primærkontakt,
               UtskrivendeLege,
               UtskrivendeSykepleier,
               InstituerendeLege,
               InnleggendeLege,
               AnsvarligJordmor,
               VikarForFastlege,
               Turnuslege,
               ForlopskoordinatorKreft,
               KoordinatorSpesialisthelsetjenesteloven,
               Kontaktlege,
               Kontaktpsykolog,
               HelsefagligKontakt,
               KontaktIPrimarhelseteam,
               OnsketBehandler,
               KontaktHosMottaker
            };


            // Sorted by DN. The lookups below search by V, so this order does not change what they
            // find.
            All.Sort(CodedString.CompareByDn);
         }


         /// <summary>
         /// A code that is not listed, including null, comes back as a new CS with the given V, DN
         /// UnknownCode and no S. A match is turned into a CS through the explicit cast from the
         /// CodedString held in All. Example: "6" gives the Fastlege entry, while "2" gives V "2"
         /// with DN UnknownCode.
         /// </summary>
         public static CS FromValue(string value)
         {
            CodedString found = All.Where(item => item.V == value).FirstOrDefault();
            if (found == null)
            {
               return new CS { V = value, DN = UnknownCode };
            }
            return (CS)found;
         }

         /// <summary>
         /// Always returns a new CV with S set to Oid, copying V and DN from the match or using
         /// UnknownCode when there is none. Example: "19" gives V "19" with DN "Kontaktlege", while
         /// "99" gives V "99" with DN UnknownCode.
         /// </summary>
         public static CV FromValueToCv(string value)
         {
            var cs = All.Where(item => item.V == value).FirstOrDefault();
            if (cs == null)
               return new CV { V = value, S = Oid, DN = UnknownCode };
            return new CV() {V = cs.V, S = Oid, DN = cs.DN};
         }

         /// <summary>
         /// Returns null only when the input or its V is null or empty. Any other code, even one
         /// not in All, becomes a CV through FromValueToCv, which keeps V and replaces S and DN. A
         /// whitespace-only V such as " " passes this check and comes back with DN UnknownCode.
         /// </summary>
         public static CV GetValidOrNull(CV roleToPatient)
         {
            if(!string.IsNullOrEmpty(roleToPatient?.V))
               return FromValueToCv(roleToPatient.V);
            return null;
         }
      }


      /// <summary>
      /// Organisation type codes "101" to "116", with 107, 111 and 112 not listed. Each is a
      /// factory returning a fresh CodedString without S, and the class has no Oid of its own.
      /// </summary>
      public static class OrganizationType
      {
         public static CodedString Helseforetak_PrivateSykehus()
         {
            return new CodedString { V = "101", DN = "Helseforetak/private sykehus" };
         }
         public static CodedString Kommune()
         {
            return new CodedString { V = "102", DN = "Kommune" };
         }
         public static CodedString PrivatpraktiserendeAutorisertHelsepersonell()
         {
            return new CodedString { V = "103", DN = "Privatpraktiserende autorisert helsepersonell" };
         }
         public static CodedString PrivatRøntgeninstitutt()
         {
            return new CodedString { V = "104", DN = "Privat røntgeninstitutt" };
         }
         public static CodedString PrivatLaboratorium()
         {
            return new CodedString { V = "105", DN = "Privat Laboratorium" };
         }
         public static CodedString PrivatRehabiliteringsOgOpptreningssenter()
         {
            return new CodedString { V = "106", DN = "Privat rehabiliterings- og opptreningssenter" };
         }
         public static CodedString Apotek()
         {
            return new CodedString { V = "108", DN = "Apotek" };
         }
         public static CodedString Bandagist()
         {
            return new CodedString { V = "109", DN = "Bandagist" };
         }
         public static CodedString Tannlege_Tannlegesenter()
         {
            return new CodedString { V = "110", DN = "Tannlege / tannlegesenter" };
         }
         public static CodedString SatligForvaltning()
         {
            return new CodedString { V = "113", DN = "Statlig forvaltning" };
         }
         public static CodedString InterkommunalVirksomhet()
         {
            return new CodedString { V = "114", DN = "Interkommunal virksomhet" };
         }
         public static CodedString OvrigVirksomhetSomIkkeYterHelsehjelp()
         {
            return new CodedString { V = "115", DN = "Øvrig virksomhet som ikke yter helsehjelp (dekker forsikringsselskap mv.)" };
         }
         public static CodedString AnnenPrivatAktorSomYterHelsehjelp()
         {
            return new CodedString { V = "116", DN = "Annen privat aktør som yter helsehjelp (dekker fysioterapeuter, medisinske sentre, avtalespesialister mv.)" };
         }

         /// <summary>
         /// Master list filled by the static constructor. All returns a shallow copy of it on every
         /// read.
         /// </summary>
         private static readonly List<CodedString> allValues;
         public static List<CodedString> All
         {
            get { return new List<CodedString>(allValues); }
         }

         static OrganizationType()
         {
            allValues = new List<CodedString>
            {
               Helseforetak_PrivateSykehus(),
               Kommune(),
               PrivatpraktiserendeAutorisertHelsepersonell(),
               PrivatRøntgeninstitutt(),
               PrivatLaboratorium(),
               PrivatRehabiliteringsOgOpptreningssenter(),
               Apotek(),
               Bandagist(),
               Tannlege_Tannlegesenter(),
               SatligForvaltning(),
               InterkommunalVirksomhet(),
               OvrigVirksomhetSomIkkeYterHelsehjelp(),
               AnnenPrivatAktorSomYterHelsehjelp()
            };

            // Sorted by DN, so the thirteen entries do not follow their code order.
            allValues.Sort(CodedString.CompareByDn);
         }
      }

      public static partial class IdTypesForOrganizations
      {
         /// <summary>
         /// Each getter below reads this field when it is called. The S of a returned value is
         /// therefore whatever Oid holds at that moment, and assigning Oid changes every value
         /// built afterwards.
         /// </summary>
         public static string Oid;

         /// <summary>
         /// Every read builds a new CodedValue, so two reads of Enh are equal in content but are
         /// not the same object.
         /// </summary>
         public static CodedValue Enh
         {
            get { return new CodedValue { V = "ENH", S = Oid, DN = "Organisasjonsnummeret i Enhetsregister" }; }
         }
         public static CodedValue Rsh
         {
            get { return new CodedValue { V = "RSH", S = Oid, DN = "Nasjonalt register over enheter i spesialisthelsetjenesten (RESH-ID)" }; }
         }
         public static CodedValue Her
         {
            get { return new CodedValue { V = "HER", S = Oid, DN = "HER-id" }; }
         }
         public static CodedValue Npr
         {
            get { return new CodedValue { V = "NPR", S = Oid, DN = "NPR avdelingsnummer" }; }
         }
         public static CodedValue Avd
         {
            get { return new CodedValue { V = "AVD", S = Oid, DN = "Off. identifikator for avdelinger" }; }
         }

         private static readonly List<CodedValue> allValues;
      }
   }

}
