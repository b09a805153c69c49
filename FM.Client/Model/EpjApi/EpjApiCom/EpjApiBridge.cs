/*
 * Exposes a set of string-in, string-out entry points that take an XML request, run it against the
 * injected API and return the answer as XML. Each entry point follows the same order: start a
 * stopwatch, parse the request, check its namespace and validate it, then convert it to the
 * internal form and log the request. It then calls the matching api method, validates the typed
 * answer and converts that answer back to the caller's namespace before logging the end of the
 * call. Any failure along the way is written as a return code and message into a default answer
 * object, which is then returned in place of an API result. The only state kept between calls is a
 * one-entry cache used by SkrivBrukerInfo.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Xml.Linq;
using FM.Client.Framework.Logging;
using FM.Common.ClientServerApi.Anonymous;
using FM.Common.ClientServerApi.Epj;
using FM.Common.DataModel.EpjApi;
using FM.Common.DataModel.EpjApiDocumentConverters;
using FM.Common.Framework;
using FM.Common.Framework.Logging;
using Xml.Schema.Linq;
using FM.Common.DataModel.ApiCodes;

using Tuple_XElement_XNamespace = System.Tuple<System.Xml.Linq.XElement, System.Xml.Linq.XNamespace>;

namespace FM.Client.Model.EpjApi.EpjApiCom
{
    /// <summary>
    /// Public methods never throw for bad input: parse errors return code 3 and invalid outgoing
    /// answers return code 2, always as a serialized answer element. The interface and the
    /// COM-style class interface share the same method set implemented here.
    /// </summary>
    public class EpjApiBridge : IEpjApiBridge, _EpjApiComClass
    {
        private readonly IEpjApi api;
        /// <summary>
        /// Used twice per call: on the incoming document before conversion and on a copy of the
        /// outgoing answer.
        /// </summary>
        private readonly IXDocumentValidator documentValidator;
        private readonly ILog logger;
        /// <summary>
        /// Converts requests from the caller's namespace to the internal one and converts answers
        /// back to a requested namespace.
        /// </summary>
        private readonly IEpjApiRootDocumentConverter documentConverter;
        /// <summary>
        /// Receives the raw request XML from LogDoCall and the final answer string from LogEndCall.
        /// </summary>
        private readonly IEpjApiDebugLogger epjApiDebugLogger;
        /// <summary>
        /// Used only by SkrivKorrespondanseInfo, through LogAndReturn.
        /// </summary>
        private readonly IWcfAnonymousLoggingService loggingService;

        /// <summary>
        /// The answer string from the last fully processed SkrivBrukerInfo call, whether it
        /// succeeded or failed. It is still null before the first call, but a cache hit needs a
        /// non-blank parameter equal to the stored one, and that can only happen after a full pass
        /// has set this field.
        /// </summary>
        private string lastSkrifBrukerInfoResult;
        /// <summary>
        /// The parameter string paired with lastSkrifBrukerInfoResult. Blank parameters always take
        /// the full path, so this starting value can never cause a cache hit.
        /// </summary>
        private string lastSkrifBrukerInfoParamValue = string.Empty;

        public EpjApiBridge(IEpjApi api, IXDocumentValidator documentValidator, ILog logger, IEpjApiRootDocumentConverter documentConverter, IEpjApiDebugLogger epjApiDebugLogger, IWcfAnonymousLoggingService loggingService)
        {
            this.api = api;
            this.documentValidator = documentValidator;
            this.logger = logger;
            this.documentConverter = documentConverter;
            this.epjApiDebugLogger = epjApiDebugLogger;
            this.loggingService = loggingService;
        }

        /// <summary>
        /// Shows the pattern that the other entry points repeat with their own request and answer
        /// types. ret starts as Ok and collects any error code, and the api's answer replaces it
        /// only if that answer passes schema validation.
        /// </summary>
        public string LesCave(string parameter)
        {
            Stopwatch sw = LogStartCall();
            var ret = new LesCaveSvar { Returkode = ReturnCode.Ok };
            bool unsupportedNamespace;
            string originalNameSpace;
            // Writes any parse or validation error straight into ret. The out values tell
            // GetReturnString which namespace the reply should use.
            Tuple_XElement_XNamespace xmlAndNamespace = TryParseValidateAndConvertXml<LesCave>(parameter, ret, out unsupportedNamespace, out originalNameSpace);
            // Null when parsing failed, so LogDoCall and LogEndCall then log without a method
            // name.
            var methodName = xmlAndNamespace?.Item1.Name.LocalName;
            LogDoCall(methodName, parameter);
            // Returkode can only still be Ok if TryParseValidateAndConvertXml returned a tuple, so
            // the cast of Item1 below cannot see null.
            if (ret.Returkode == ReturnCode.Ok)
            {
                LesCaveSvar response = api.LesCave((LesCave)xmlAndNamespace.Item1);
                // On failure, IsResponseValid writes code 2 into ret, not into the response. The
                // API result is dropped and the default answer carrying the error is returned
                // instead.
                if (IsResponseValid(response, ret))
                {
                    ret = response;
                }
            }
            // The reply is built from the typed answer, so the caller gets XML in its own
            // namespace even though the API worked on the converted request.
            string returnstring = GetReturnString(unsupportedNamespace, ret, xmlAndNamespace, originalNameSpace);
            LogEndCall(sw, methodName, returnstring);
            return returnstring;
        }

        public string LesVarslinger(string parameter)
        {
            Stopwatch sw = LogStartCall();
            var ret = new LesVarslingerSvar { Returkode = ReturnCode.Ok };
            bool unsupportedNamespace;
            string originalNameSpace;
            Tuple_XElement_XNamespace xmlAndNamespace = TryParseValidateAndConvertXml<LesVarslinger>(parameter, ret, out unsupportedNamespace, out originalNameSpace);
            var methodName = xmlAndNamespace?.Item1.Name.LocalName;
            LogDoCall(methodName, parameter);
            if (ret.Returkode == ReturnCode.Ok)
            {
                LesVarslingerSvar response = api.LesVarslinger((LesVarslinger)xmlAndNamespace.Item1);
                if (IsResponseValid(response, ret))
                {
                    ret = response;
                }
            }
            string returnstring = GetReturnString(unsupportedNamespace, ret, xmlAndNamespace, originalNameSpace);
            LogEndCall(sw, methodName, returnstring);
            return returnstring;
        }

        public string LesTakst(string parameter)
        {
            Stopwatch sw = LogStartCall();
            var ret = new LesTakstSvar { Returkode = ReturnCode.Ok };
            bool unsupportedNamespace;
            string originalNameSpace;
            Tuple_XElement_XNamespace xmlAndNamespace = TryParseValidateAndConvertXml<LesTakst>(parameter, ret, out unsupportedNamespace, out originalNameSpace);
            var methodName = xmlAndNamespace?.Item1.Name.LocalName;
            LogDoCall(methodName, parameter);
            if (ret.Returkode == ReturnCode.Ok)
            {
                LesTakstSvar response = api.LesTakst((LesTakst)xmlAndNamespace.Item1);
                if (IsResponseValid(response, ret))
                {
                    ret = response;
                }
            }
            string returnstring = GetReturnString(unsupportedNamespace, ret, xmlAndNamespace, originalNameSpace);
            LogEndCall(sw, methodName, returnstring);
            return returnstring;
        }

        /// <summary>
        /// Differs from the shared pattern only in passing two extra flags to the API, both derived
        /// from the caller's request namespace.
        /// </summary>
        public string LesVarerIBruk(string parameter)
        {
            Stopwatch sw = LogStartCall();
            var ret = new LesVarerIBrukSvar { Returkode = ReturnCode.Ok };
            bool unsupportedNamespace;
            string originalNameSpace;
            Tuple_XElement_XNamespace xmlAndNamespace = TryParseValidateAndConvertXml<LesVarerIBruk>(parameter, ret, out unsupportedNamespace, out originalNameSpace);
            var methodName = xmlAndNamespace?.Item1.Name.LocalName;
            LogDoCall(methodName, parameter);
            if (ret.Returkode == ReturnCode.Ok && xmlAndNamespace != null)
            {
                // Item2 is the namespace of the incoming request, not the converted one. The flag
                // is true only when that namespace is not the same as or newer than the dated
                // namespace named here.
                bool supportsPbs = !EpjApiConverterNameSpace.IsSameOrNewer(xmlAndNamespace.Item2, "http://www.kith.no/xmlstds/eresept/forskrivningsmodul/epjapi/2014-05-02");
                // Uses the original namespace string captured during parsing, so the choice
                // depends on which schema version the caller used.
                bool getDeletedItems = EpjApiConverterNameSpace.SupportsDeletedItems(originalNameSpace);
                // The request element has already been converted to the internal namespace, so the
                // flags are the only way the API learns about the caller's version.
                LesVarerIBrukSvar response = api.LesVarerIBruk((LesVarerIBruk)xmlAndNamespace.Item1, supportsPbs, getDeletedItems);
                if (IsResponseValid(response, ret))
                {
                    ret = response;
                }
            }
            string returnstring = GetReturnString(unsupportedNamespace, ret, xmlAndNamespace, originalNameSpace);
            LogEndCall(sw, methodName, returnstring);
            return returnstring;
        }


        /// <summary>
        /// Keeps a one-entry cache: a repeated, identical, non-blank request returns the stored
        /// answer without parsing, validating or calling the API. For example, sending request A,
        /// then A again, then B runs the full path for A, answers A from the cache, then runs the
        /// full path for B.
        /// </summary>
        public string SkrivBrukerInfo(string parameter)
        {
            Stopwatch sw = LogStartCall();
            string methodName = null;
            // A blank parameter always goes through the full path and so produces a fresh parse
            // error. Any change in the text, including whitespace, also counts as a new request
            // because the strings are compared exactly.
            if (string.IsNullOrWhiteSpace(parameter) || parameter != lastSkrifBrukerInfoParamValue)
            {
                var ret = new SkrivBrukerInfoSvar { Returkode = ReturnCode.Ok };
                bool unsupportedNamespace;
                string originalNameSpace;
                Tuple_XElement_XNamespace xmlAndNamespace = TryParseValidateAndConvertXml<SkrivBrukerInfo>(parameter, ret, out unsupportedNamespace, out originalNameSpace);
                methodName = xmlAndNamespace?.Item1.Name.LocalName;
                LogDoCall(methodName, parameter);
                if (ret.Returkode == ReturnCode.Ok)
                {
                    SkrivBrukerInfoSvar response = api.SkrivBrukerInfo((SkrivBrukerInfo)xmlAndNamespace.Item1);
                    if (IsResponseValid(response, ret))
                    {
                        ret = response;
                    }
                }
                string returnstring = GetReturnString(unsupportedNamespace, ret, xmlAndNamespace, originalNameSpace);
                // Failed answers are cached too, so an identical retry after an error gets the
                // same error text back without reaching the API.
                lastSkrifBrukerInfoResult = returnstring;
                // Stored only after the answer has been built, so an exception thrown by the api
                // call leaves the previous pair in place.
                lastSkrifBrukerInfoParamValue = parameter;
            }
            else
            {
                // A cache hit still logs the incoming XML, but without a method name because
                // nothing was parsed.
                LogDoCall(null, parameter);
            }
            // On a cache hit methodName is null, and the logged and returned answer is the stored
            // string.
            LogEndCall(sw, methodName, lastSkrifBrukerInfoResult);
            return lastSkrifBrukerInfoResult;
        }


        public string SkrivCave(string parameter)
        {
            Stopwatch sw = LogStartCall();
            var ret = new SkrivCaveSvar { Returkode = ReturnCode.Ok };
            bool unsupportedNamespace;
            string originalNameSpace;
            Tuple_XElement_XNamespace xmlAndNamespace = TryParseValidateAndConvertXml<SkrivCave>(parameter, ret, out unsupportedNamespace, out originalNameSpace);
            var methodName = xmlAndNamespace?.Item1.Name.LocalName;
            LogDoCall(methodName, parameter);
            if (ret.Returkode == ReturnCode.Ok)
            {
                SkrivCaveSvar response = api.SkrivCave((SkrivCave)xmlAndNamespace.Item1);
                if (IsResponseValid(response, ret))
                {
                    ret = response;
                }
            }
            string returnstring = GetReturnString(unsupportedNamespace, ret, xmlAndNamespace, originalNameSpace);
            LogEndCall(sw, methodName, returnstring);
            return returnstring;
        }

        /// <summary>
        /// Same pattern as the others, but the outcome is also reported to the anonymous logging
        /// service.
        /// </summary>
        public string SkrivKorrespondanseInfo(string parameter)
        {
            Stopwatch sw = LogStartCall();
            var ret = new SkrivKorrespondanseInfoSvar { Returkode = ReturnCode.Ok };
            bool unsupportedNamespace;
            string originalNameSpace;
            Tuple_XElement_XNamespace xmlAndNamespace = TryParseValidateAndConvertXml<SkrivKorrespondanseInfo>(parameter, ret, out unsupportedNamespace, out originalNameSpace);
            var methodName = xmlAndNamespace?.Item1.Name.LocalName;
            LogDoCall(methodName, parameter);
            if (ret.Returkode == ReturnCode.Ok)
            {
                SkrivKorrespondanseInfoSvar response = api.SkrivKorrespondanseInfo((SkrivKorrespondanseInfo)xmlAndNamespace.Item1);
                if (IsResponseValid(response, ret))
                {
                    ret = response;
                }
            }

            // LogEndCall runs before the interaction report, so the measured time covers only the
            // bridge's own work.
            string returnstring = GetReturnString(unsupportedNamespace, ret, xmlAndNamespace, originalNameSpace);
            LogEndCall(sw, methodName, returnstring);
            // Success is judged from ret after validation, so an API answer that fails schema
            // validation is reported as unsuccessful with code 2.
            return LogAndReturn(EpjApiInteractionType.SkrivKorrespondanseInfo, parameter, returnstring, ret.Returkode == ReturnCode.Ok);
        }

        public string StartPasient(string parameter)
        {
            Stopwatch sw = LogStartCall();
            var ret = new StartPasientSvar { Returkode = ReturnCode.Ok };
            bool unsupportedNamespace;
            string originalNameSpace;
            Tuple_XElement_XNamespace xmlAndNamespace = TryParseValidateAndConvertXml<StartPasient>(parameter, ret, out unsupportedNamespace, out originalNameSpace);
            var methodName = xmlAndNamespace?.Item1.Name.LocalName;
            LogDoCall(methodName, parameter);
            if (ret.Returkode == ReturnCode.Ok)
            {
                StartPasientSvar response = api.StartPasient((StartPasient)xmlAndNamespace.Item1);
                if (IsResponseValid(response, ret))
                {
                    ret = response;
                }
            }
            string returnstring = GetReturnString(unsupportedNamespace, ret, xmlAndNamespace, originalNameSpace);
            LogEndCall(sw, methodName, returnstring);
            return returnstring;
        }

        public string StartInbox(string parameter)
        {
            Stopwatch sw = LogStartCall();
            var ret = new StartInboxSvar { Returkode = ReturnCode.Ok };
            bool unsupportedNamespace;
            string originalNameSpace;
            Tuple_XElement_XNamespace xmlAndNamespace = TryParseValidateAndConvertXml<StartInbox>(parameter, ret, out unsupportedNamespace, out originalNameSpace);
            var methodName = xmlAndNamespace?.Item1.Name.LocalName;
            LogDoCall(methodName, parameter);
            if (ret.Returkode == ReturnCode.Ok)
            {
                StartInboxSvar response = api.StartInbox((StartInbox)xmlAndNamespace.Item1);
                if (IsResponseValid(response, ret))
                {
                    ret = response;
                }
            }
            string returnstring = GetReturnString(unsupportedNamespace, ret, xmlAndNamespace, originalNameSpace);
            LogEndCall(sw, methodName, returnstring);
            return returnstring;
        }

        public string StartCave(string parameter)
        {
            Stopwatch sw = LogStartCall();
            var ret = new StartCaveSvar { Returkode = ReturnCode.Ok };
            bool unsupportedNamespace;
            string originalNameSpace;
            Tuple_XElement_XNamespace xmlAndNamespace = TryParseValidateAndConvertXml<StartCave>(parameter, ret, out unsupportedNamespace, out originalNameSpace);
            var methodName = xmlAndNamespace?.Item1.Name.LocalName;
            LogDoCall(methodName, parameter);
            if (ret.Returkode == ReturnCode.Ok)
            {
                StartCaveSvar response = api.StartCave((StartCave)xmlAndNamespace.Item1);
                if (IsResponseValid(response, ret))
                {
                    ret = response;
                }
            }
            string returnstring = GetReturnString(unsupportedNamespace, ret, xmlAndNamespace, originalNameSpace);
            LogEndCall(sw, methodName, returnstring);
            return returnstring;
        }


        public string LesSisteVibCaveOppdatering(string parameter)
        {
            Stopwatch sw = LogStartCall();
            var ret = new LesSisteVibCaveOppdateringSvar { Returkode = ReturnCode.Ok };
            bool unsupportedNamespace;
            string originalNameSpace;
            Tuple_XElement_XNamespace xmlAndNamespace = TryParseValidateAndConvertXml<LesSisteVibCaveOppdatering>(parameter, ret, out unsupportedNamespace, out originalNameSpace);
            var methodName = xmlAndNamespace?.Item1.Name.LocalName;
            LogDoCall(methodName, parameter);
            if (ret.Returkode == ReturnCode.Ok)
            {
                LesSisteVibCaveOppdateringSvar response = api.LesSisteVibCaveOppdatering((LesSisteVibCaveOppdatering)xmlAndNamespace.Item1);
                if (IsResponseValid(response, ret))
                {
                    ret = response;
                }
            }
            string returnstring = GetReturnString(unsupportedNamespace, ret, xmlAndNamespace, originalNameSpace);
            LogEndCall(sw, methodName, returnstring);
            return returnstring;
        }

        public string LesAntallMeldingerForSignering(string parameter)
        {
            Stopwatch sw = LogStartCall();
            var ret = new LesAntallMeldingerForSigneringSvar { Returkode = ReturnCode.Ok };
            bool unsupportedNamespace;
            string originalNameSpace;
            Tuple_XElement_XNamespace xmlAndNamespace = TryParseValidateAndConvertXml<LesAntallMeldingerForSignering>(parameter, ret, out unsupportedNamespace, out originalNameSpace);
            var methodName = xmlAndNamespace?.Item1.Name.LocalName;
            LogDoCall(methodName, parameter);
            if (ret.Returkode == ReturnCode.Ok)
            {
                LesAntallMeldingerForSigneringSvar response = api.LesAntallMeldingerForSignering((LesAntallMeldingerForSignering)xmlAndNamespace.Item1);
                if (IsResponseValid(response, ret))
                {
                    ret = response;
                }
            }
            string returnstring = GetReturnString(unsupportedNamespace, ret, xmlAndNamespace, originalNameSpace);
            LogEndCall(sw, methodName, returnstring);
            return returnstring;
        }

        public string SlaSammenPasienter(string parameter)
        {
            Stopwatch sw = LogStartCall();
            var ret = new SlaSammenPasienterSvar { Returkode = ReturnCode.Ok };
            bool unsupportedNamespace;
            string originalNameSpace;
            Tuple_XElement_XNamespace xmlAndNamespace = TryParseValidateAndConvertXml<SlaSammenPasienter>(parameter, ret, out unsupportedNamespace, out originalNameSpace);
            var methodName = xmlAndNamespace?.Item1.Name.LocalName;
            LogDoCall(methodName, parameter);
            if (ret.Returkode == ReturnCode.Ok)
            {
                SlaSammenPasienterSvar response = api.SlaSammenPasienter((SlaSammenPasienter)xmlAndNamespace.Item1);
                if (IsResponseValid(response, ret))
                {
                    ret = response;
                }
            }
            string returnstring = GetReturnString(unsupportedNamespace, ret, xmlAndNamespace, originalNameSpace);
            LogEndCall(sw, methodName, returnstring);
            return returnstring;
        }

        public string Lukk(string parameter)
        {
            Stopwatch sw = LogStartCall();
            var ret = new LukkSvar { Returkode = ReturnCode.Ok };
            bool unsupportedNamespace;
            string originalNameSpace;
            Tuple_XElement_XNamespace xmlAndNamespace = TryParseValidateAndConvertXml<Lukk>(parameter, ret, out unsupportedNamespace, out originalNameSpace);
            var methodName = xmlAndNamespace?.Item1.Name.LocalName;
            LogDoCall(methodName, parameter);
            if (ret.Returkode == ReturnCode.Ok)
            {
                LukkSvar response = api.Lukk((Lukk)xmlAndNamespace.Item1);
                if (IsResponseValid(response, ret))
                {
                    ret = response;
                }
            }
            string returnstring = GetReturnString(unsupportedNamespace, ret, xmlAndNamespace, originalNameSpace);
            LogEndCall(sw, methodName, returnstring);
            return returnstring;
        }

        public string SkrivPasient(string parameter)
        {
            Stopwatch sw = LogStartCall();
            var ret = new SkrivPasientSvar { Returkode = ReturnCode.Ok };
            bool unsupportedNamespace;
            string originalNameSpace;
            Tuple_XElement_XNamespace xmlAndNamespace = TryParseValidateAndConvertXml<SkrivPasient>(parameter, ret, out unsupportedNamespace, out originalNameSpace);
            var methodName = xmlAndNamespace?.Item1.Name.LocalName;
            LogDoCall(methodName, parameter);
            if (ret.Returkode == ReturnCode.Ok)
            {
                SkrivPasientSvar response = api.SkrivPasient((SkrivPasient)xmlAndNamespace.Item1);
                if (IsResponseValid(response, ret))
                {
                    ret = response;
                }
            }
            string returnstring = GetReturnString(unsupportedNamespace, ret, xmlAndNamespace, originalNameSpace);
            LogEndCall(sw, methodName, returnstring);
            return returnstring;
        }

        public string SkrivUt(string parameter)
        {
            Stopwatch sw = LogStartCall();
            var ret = new SkrivUtSvar { Returkode = ReturnCode.Ok };
            bool unsupportedNamespace;
            string originalNameSpace;
            Tuple_XElement_XNamespace xmlAndNamespace = TryParseValidateAndConvertXml<SkrivUt>(parameter, ret, out unsupportedNamespace, out originalNameSpace);
            var methodName = xmlAndNamespace?.Item1.Name.LocalName;
            LogDoCall(methodName, parameter);
            if (ret.Returkode == ReturnCode.Ok)
            {
                SkrivUtSvar response = api.SkrivUt((SkrivUt)xmlAndNamespace.Item1);
                if (IsResponseValid(response, ret))
                {
                    ret = response;
                }
            }
            string returnstring = GetReturnString(unsupportedNamespace, ret, xmlAndNamespace, originalNameSpace);
            LogEndCall(sw, methodName, returnstring);
            return returnstring;
        }

        public string LesPasientStatus(string parameter)
        {
            Stopwatch sw = LogStartCall();
            var ret = new LesPasientStatusSvar { Returkode = ReturnCode.Ok };
            bool unsupportedNamespace;
            string originalNameSpace;
            Tuple_XElement_XNamespace xmlAndNamespace = TryParseValidateAndConvertXml<LesPasientStatus>(parameter, ret, out unsupportedNamespace, out originalNameSpace);
            var methodName = xmlAndNamespace?.Item1.Name.LocalName;
            LogDoCall(methodName, parameter);
            if (ret.Returkode == ReturnCode.Ok)
            {
                LesPasientStatusSvar response = api.LesPasientStatus((LesPasientStatus)xmlAndNamespace.Item1);
                if (IsResponseValid(response, ret))
                {
                    ret = response;
                }
            }
            string returnstring = GetReturnString(unsupportedNamespace, ret, xmlAndNamespace, originalNameSpace);
            LogEndCall(sw, methodName, returnstring);
            return returnstring;
        }

        public string SkrivLibVedUtskrivning(string parameter)
        {
            Stopwatch sw = LogStartCall();
            var ret = new SkrivLibVedUtskrivningSvar { Returkode = ReturnCode.Ok };
            bool unsupportedNamespace;
            string originalNameSpace;
            Tuple_XElement_XNamespace xmlAndNamespace = TryParseValidateAndConvertXml<SkrivLibVedUtskrivning>(parameter, ret, out unsupportedNamespace, out originalNameSpace);
            var methodName = xmlAndNamespace?.Item1.Name.LocalName;
            LogDoCall(methodName, parameter);
            if (ret.Returkode == ReturnCode.Ok)
            {
                SkrivLibVedUtskrivningSvar response = api.SkrivLibVedUtskrivning((SkrivLibVedUtskrivning)xmlAndNamespace.Item1);
                if (IsResponseValid(response, ret))
                {
                    ret = response;
                }
            }
            string returnstring = GetReturnString(unsupportedNamespace, ret, xmlAndNamespace, originalNameSpace);
            LogEndCall(sw, methodName, returnstring);
            return returnstring;
        }

        public string SkrivSystemInfo(string parameter)
        {
            Stopwatch sw = LogStartCall();
            var ret = new SkrivSystemInfoSvar { Returkode = ReturnCode.Ok };
            bool unsupportedNamespace;
            string originalNameSpace;
            Tuple_XElement_XNamespace xmlAndNamespace = TryParseValidateAndConvertXml<SkrivSystemInfo>(parameter, ret, out unsupportedNamespace, out originalNameSpace);
            var methodName = xmlAndNamespace?.Item1.Name.LocalName;
            LogDoCall(methodName, parameter);
            if (ret.Returkode == ReturnCode.Ok)
            {
                SkrivSystemInfoSvar response = api.SkrivSystemInfo((SkrivSystemInfo)xmlAndNamespace.Item1);
                if (IsResponseValid(response, ret))
                {
                    ret = response;
                }
            }
            string returnstring = GetReturnString(unsupportedNamespace, ret, xmlAndNamespace, originalNameSpace);
            LogEndCall(sw, methodName, returnstring);
            return returnstring;
        }

        /// <summary>
        /// Chooses the namespace for the reply in three cases. If the namespace was rejected or the
        /// XML could not be parsed at all, the oldest supported namespace is used. If a later step
        /// failed, the request's own namespace string is used. If everything succeeded, the
        /// namespace captured from the request is used.
        /// </summary>
        private string GetReturnString<T>(bool unsupportedNamespace, T ret, Tuple_XElement_XNamespace xmlAndNamespace, string originalNamespace) where T : XTypedElement
        {
            if (unsupportedNamespace)
            {
                // if we dont have the same namespace of the request, convert the returned XML element to the oldest supported namespace
                return ConvertSvar(ret, EpjApiConverterNameSpace.GetOldestSupportedNameSpace());
            }

            // Reached when the namespace was accepted but a later check failed, such as a wrong
            // root element, schema errors or a converter exception. originalNamespace then holds
            // the request's default namespace name.
            if (xmlAndNamespace == null)
            {
                return ConvertSvar(ret, originalNamespace); // bad svar, but lets risk it
            }

            return ConvertSvar(ret, xmlAndNamespace.Item2);
        }

        /// <summary>
        /// A string argument becomes an XNamespace through the implicit conversion from string. The
        /// converter returns a new element whose serialized text is the method's result.
        /// </summary>
        private string ConvertSvar<T>(T ret, XNamespace requiredNamespace) where T : XTypedElement
        {
            // Untyped exposes the underlying XElement of the generated typed answer, so the
            // converter works on plain XML.
            XElement convertedSvarXML = documentConverter.ConvertSvar(ret.Untyped, requiredNamespace); // convert according to the requested namespace
            return convertedSvarXML.ToString();
        }

        /// <summary>
        /// Validates the outgoing answer against the same validator used for requests. The error
        /// goes into svar, which is the caller's default answer, so the invalid response itself is
        /// never changed.
        /// </summary>
        private bool IsResponseValid(XTypedElement response, IEpjApiSvar svar)
        {
            // The XElement copy constructor wraps a copy of the answer in a new document, which
            // leaves the response's own element tree unattached.
            var doc = new XDocument(new XElement(response.Untyped));
            Tuple<bool, string> result = documentValidator.IsValid(doc);
            bool isValid = result.Item1;
            if (isValid == false)
            {
                // Code 2 marks an answer that failed validation on the way out, apart from the
                // code 3 used for request problems.
                SetErrorCodeAndMessage(svar, 2, $"Outgoing XML did not validate: {result.Item2}");
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the converted request paired with the request's original namespace, or null
        /// after writing code 3 into svar. unsupportedNamespace is true only when parsing failed or
        /// the namespace was rejected, and GetReturnString relies on this.
        /// </summary>
        private Tuple_XElement_XNamespace TryParseValidateAndConvertXml<T>(string xml, IEpjApiSvar svar, out bool unsupportedNamespace, out string originalNamespaceName) where T : XTypedElement
        {
            Tuple_XElement_XNamespace ret = null;
            // Starts as true so that an exception from XDocument.Parse, including one for a null
            // parameter, leads to a reply in the oldest supported namespace.
            unsupportedNamespace = true;
            originalNamespaceName = null;

            try
            {
                XDocument doc = XDocument.Parse(xml);
                XElement root = doc.Root;
                // The default namespace of the root decides the schema version of the whole
                // request.
                var ns = root?.GetDefaultNamespace();
                originalNamespaceName = ns?.NamespaceName;
                if (root != null && !EpjApiConverterNameSpace.IsNamespaceSupported(originalNamespaceName))
                {
                    SetErrorCodeAndMessage(svar, 3, $"Internal error: the namespace '{originalNamespaceName}' is not supported");
                    unsupportedNamespace = true;
                    return null;
                }

                // Cleared as soon as the namespace is accepted, so every later failure replies in
                // the request's own namespace.
                unsupportedNamespace = false;
                ILinqToXsdTypeManager typeManager = LinqToXsdTypeManager.Instance;

                // Looks up, in reverse, the element name registered for the expected typed class,
                // and takes the first match. It finds nothing if T is not a registered global
                // element.
                XName name = typeManager.GlobalElementDictionary.Where(el => el.Value == typeof(T)).Select(el => el.Key).FirstOrDefault();
                if (name == null)
                {
                    SetErrorCodeAndMessage(svar, 3, $"Internal error: could not find XName definition for type '{typeof(T).FullName}'");
                    return null;
                }

                // Compares only local names, since the namespace was already checked above. A
                // request for one operation sent to another method's entry point is rejected here.
                if (root == null || root.Name.LocalName != name.LocalName)
                {
                    SetErrorCodeAndMessage(svar, 3, $"XML root element is not correct: should be '{name}' but is '{root?.Name.LocalName ?? "null"}'");
                    return null;
                }

                // Validation runs on the caller's document before conversion, so it checks against
                // the schema of the caller's version.
                Tuple<bool, string> result = documentValidator.IsValid(doc);
                bool isValid = result.Item1;
                if (isValid == false)
                {
                    SetErrorCodeAndMessage(svar, 3, $"XML did not validate: {result.Item2}");
                    return null;
                }

                // Moves the request into the internal namespace that the typed classes and the API
                // use.
                XElement convertedXml = documentConverter.ConvertDocument(root);
                // Records the caller's namespace on the converted element itself.
                // originalNamespaceName is not null here, because root and its namespace exist.
                convertedXml.Add(new XAttribute("OriginalNamespace", originalNamespaceName));
                // Item2 keeps the caller's namespace so that GetReturnString can convert the
                // answer back to it.
                ret = new Tuple_XElement_XNamespace(convertedXml, ns);
            }
            catch (Exception e)
            {
                // Catches any exception from parsing, lookup, validation or conversion, and leaves
                // ret null. unsupportedNamespace keeps whatever value it had when the exception
                // was thrown.
                SetErrorCodeAndMessage(svar, 3, $"Could not parse XML: {e.Message}");
            }

            return ret;
        }

        /// <summary>
        /// Writes onto the shared answer interface, so the same object that would have been
        /// returned carries the failure.
        /// </summary>
        private static void SetErrorCodeAndMessage(IEpjApiSvar svar, int errorCode, string errorMessage)
        {
            svar.Returkode = errorCode;
            svar.InternFeilmelding = errorMessage;
        }

        /// <summary>
        /// Reports the raw request, the final reply string and the success flag, then passes the
        /// reply through unchanged.
        /// </summary>
        private string LogAndReturn(EpjApiInteractionType interactionType, string request, string response, bool isResponseSuccessful)
        {
            loggingService.LogEpjApiInteraction(interactionType, request, response, isResponseSuccessful);
            return response;
        }

        /// <summary>
        /// Frame 1 of the stack trace is the calling entry point, whose name goes into the
        /// end-of-call trace. Elapsed time is read before the stopwatch is stopped, so the logged
        /// duration covers the whole call up to this point.
        /// </summary>
        private void LogEndCall(Stopwatch sw, string methodName, string result)
        {
            var trace = new System.Diagnostics.StackTrace(true);
            string name = trace.GetFrame(1).GetMethod().Name;
            logger.Trace(new EndApiCall(name, sw.Elapsed), false);
            // Logs the final reply XML under the request's root name; false marks it as outgoing.
            epjApiDebugLogger.LogXml(methodName, result, false);
            sw.Stop();
        }

        /// <summary>
        /// The stopwatch starts here, before parsing, and LogEndCall stops it.
        /// </summary>
        private static Stopwatch LogStartCall()
        {
            var sw = new Stopwatch();
            sw.Start();
            return sw;
        }

        /// <summary>
        /// Takes the entry point's name from the stack frame of its caller, traces the start, and
        /// logs the raw request XML with true marking it as incoming.
        /// </summary>
        private void LogDoCall(string methodName, string parameter)
        {
            var trace = new System.Diagnostics.StackTrace(true);
            string name = trace.GetFrame(1).GetMethod().Name;
            logger.Trace(new StartApiCall(name), false);
            epjApiDebugLogger.LogXml(methodName, parameter, true);
        }
    }
}
