/*
 * Notifies an external COM component, on a background thread, that a patient, inbox or cave start
 * has finished, without blocking or throwing to the caller. Each public Start method starts a
 * named thread running DoCallback, and the thread's name decides which COM method gets called. The
 * COM object is created from a ProgID built from a fixed prefix and an interface version: version
 * 3 is tried before 2, and the first that works is remembered. The cached object and the chosen
 * version are shared across threads and guarded by one lock. If a call fails, the cached object is
 * dropped, recreated and called once more, and every failure is only logged.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using FM.Common;

namespace FM.Client.Model.EpjApi
{
    public class EpjCallback : IEpjCallback
    {
        private readonly IEpjApiDebugLogger epjApiDebugLogger;
        /// <summary>
        /// ProgID prefix; GetCallbackCom appends the version, so version 3 yields this prefix
        /// followed by "3".
        /// </summary>
        private const string InterfaceId = "eResept.ForskrivningsmodulCallback.";
        /// <summary>
        /// Cached COM instance, null until the first successful creation or after a failed call
        /// clears it; it is replaced only inside lockObject.
        /// </summary>
        private dynamic callbackCom;
        /// <summary>
        /// Stays null until some version's COM object has been created, so until then every
        /// callback repeats the version discovery.
        /// </summary>
        private string callbackVersion;
        private readonly object lockObject = new object();
        private const string Version2 = "2";
        private const string Version3 = "3";
        /// <summary>
        /// List order is the order of attempts: version 3 first, then version 2 as the fallback.
        /// </summary>
        private readonly List<string> supportedCallbackInterfaceVersions = new List<string> { Version3, Version2 };

        public EpjCallback(IEpjApiDebugLogger epjApiDebugLogger)
        {
            this.epjApiDebugLogger = epjApiDebugLogger;
        }

        public void StartPasientCallback(CallbackSpec callbackSpec)
        {
            // Background threads do not keep the process alive; the exact thread name is matched
            // in DoCallback, so renaming it stops the callback from being dispatched.
            var thread = new Thread(() => DoCallback(callbackSpec, new List<string>()))
                { IsBackground = true, Name = "StartPasientCallback" };
            thread.Start();
        }

        public void StartInboxCallback(CallbackSpec callbackSpec, IList<string> patientXxxIdentifiers)
        {
            // The inbox identifiers are captured by the closure and used only when building the
            // version 3 inbox payload.
            var thread = new Thread(() => DoCallback(callbackSpec, patientXxxIdentifiers))
                { IsBackground = true, Name = "StartInboxCallback" };
            thread.Start();
        }

        public void StartCaveCallback(CallbackSpec callbackSpec)
        {
            var thread = new Thread(() => DoCallback(callbackSpec, new List<string>()))
                { IsBackground = true, Name = "StartCaveCallback" };
            thread.Start();
        }

        /// <summary>
        /// Gets a COM reference, either for the known version or by discovery, then calls the
        /// finishing method chosen by the thread name. On an exception it retries once with a fresh
        /// COM object, logging the outcome at each stage.
        /// </summary>
        private void DoCallback(CallbackSpec callbackSpec, IList<string> patientXxxIdentifiers)
        {
            dynamic callbackComReference = null;
            var threadName = Thread.CurrentThread.Name;
            epjApiDebugLogger.LogTimestamp($"{threadName} start");
            // Fast path once a version is known: a creation failure here does not fall back to
            // another version, so the reference stays null and no callback is made.
            if (!string.IsNullOrWhiteSpace(callbackVersion))
            {
                try
                {
                    callbackComReference = GetCallbackCom(callbackVersion);

                }
                catch (Exception e)
                {
                    epjApiDebugLogger.LogTimestamp(
                        $"{threadName} failed to get COM reference for version {callbackVersion}. Error: {e.Message}");
                }
            }
            else
            {
                // Discovery runs under the lock, so concurrent first callbacks do not each create
                // COM objects for different versions.
                lock (lockObject)
                {
                    foreach (var currentVersion in supportedCallbackInterfaceVersions)
                    {
                        // callbackVersion is read and written under the lock, so a thread that
                        // waited here keeps the version another thread already picked.
                        var version = callbackVersion ?? currentVersion;
                        try
                        {
                            callbackComReference = GetCallbackCom(version);
                            callbackVersion = version;
                            break;
                        }
                        catch(Exception e)
                        {
                            epjApiDebugLogger.LogTimestamp(
                                $"{threadName} failed to get COM reference for version {version}. Error: {e.Message}");
                        }
                    }
                }
            }

            try
            {
                // With no reference, nothing is called, but the outcome is still logged as no
                // interface found.
                if (callbackComReference != null)
                {
                    // A thread name matching none of the three branches calls nothing, yet still
                    // logs "done".
                    if (threadName == "StartPasientCallback")
                    {
                        callbackComReference.StartPasientFerdig(
                            GetStartPasientFerdigParameter(
                            callbackVersion, callbackSpec));
                    }
                    else if (threadName == "StartInboxCallback")
                    {
                        callbackComReference.StartInboxFerdig(
                            GetStartInboxFerdigParameter(
                            callbackVersion, callbackSpec, patientXxxIdentifiers));
                    }
                    else if (threadName == "StartCaveCallback")
                    {
                        callbackComReference.StartCaveFerdig(
                            GetStartCaveFerdigParameter(
                            callbackVersion, callbackSpec));
                    }
                }
                epjApiDebugLogger.LogTimestamp(callbackComReference != null
                    ? $"{threadName} done (using interface version {callbackVersion})"
                    : $"{threadName} no COM interface found - no callback done");
            }
            catch (Exception e)
            {
                // Reached when the COM call itself throws; the cached object is presumed unusable.
                epjApiDebugLogger.LogTimestamp(
                    $"{threadName} callback failed (using version {callbackVersion}).  Will retry call. Error: {e.Message}");

                lock (lockObject)
                {
                    // Clearing the cache forces the next GetCallbackCom to create a new instance
                    // through Activator.
                    callbackCom = null;
                }
                try
                {
                    // The retry reuses the version already chosen rather than rediscovering, and
                    // any second failure is only logged.
                    callbackComReference = GetCallbackCom(callbackVersion);
                    if (callbackComReference != null)
                    {
                        if (threadName == "StartPasientCallback")
                        {
                            callbackComReference.StartPasientFerdig(
                                GetStartPasientFerdigParameter(
                                callbackVersion, callbackSpec));
                        }
                        else if (threadName == "StartInboxCallback")
                        {
                            callbackComReference.StartInboxFerdig(
                                GetStartInboxFerdigParameter(
                                callbackVersion, callbackSpec, patientXxxIdentifiers));
                        }
                        else if (threadName == "StartCaveCallback")
                        {
                            callbackComReference.StartCaveFerdig(
                                GetStartCaveFerdigParameter(
                                callbackVersion, callbackSpec));
                        }
                    }
                    epjApiDebugLogger.LogTimestamp(callbackComReference != null
                        ? $"{threadName} retry succeeded (using interface version {callbackVersion})"
                        : $"{threadName} no COM interface found - no callback done");
                }
                catch (Exception e2)
                {
                    epjApiDebugLogger.LogTimestamp(
                        $"{threadName} retrying callback failed. Error: {e2.Message}");
                }
            }
        }

        /// <summary>
        /// Version 3 gets the user name and session id as a string made from the data-model
        /// object's Untyped value; any other version gets just the user name.
        /// </summary>
        private static string GetStartCaveFerdigParameter(string version, CallbackSpec callbackSpec)
        {
            var brukernavn = callbackSpec.UserNameOfCallingUser;            
            if (version == Version3)
            {
                var startCaveFerdig = new Common.DataModel.EpjApi.StartCaveFerdig
                {
                    Brukernavn = brukernavn,
                    SessionId = callbackSpec.EpjSessionId
                };
                return startCaveFerdig.Untyped.ToString();
            }

            return brukernavn;
        }

        /// <summary>
        /// Same scheme as the cave payload, but the version 3 payload also carries the patient
        /// identifier list passed in by StartInboxCallback.
        /// </summary>
        private string GetStartInboxFerdigParameter(string version, CallbackSpec callbackSpec, IList<string> patientXxxIdentifiers)
        {
            var brukernavn = callbackSpec.UserNameOfCallingUser;
            if (version == Version3)
            {
                var startInboxFerdig = new Common.DataModel.EpjApi.StartInboxFerdig
                {
                    Brukernavn = brukernavn,
                    SessionId = callbackSpec.EpjSessionId,
                    PasientXxxIds = new Common.DataModel.EpjApi.PasientXxxIds
                    {
                        PasientXxxId = patientXxxIdentifiers
                    }
                };
                return startInboxFerdig.Untyped.ToString();
            }

            return brukernavn;
        }

        /// <summary>
        /// Same version split as the cave payload: version 3 gets user name and session id, any
        /// other version only the user name.
        /// </summary>
        private static string GetStartPasientFerdigParameter(string version, CallbackSpec callbackSpec)
        {
            var brukernavn = callbackSpec.UserNameOfCallingUser;
            if (version == Version3)
            {
                var startPasientFerdig = new Common.DataModel.EpjApi.StartPasientFerdig
                {
                    Brukernavn = brukernavn,
                    SessionId = callbackSpec.EpjSessionId
                };
                return startPasientFerdig.Untyped.ToString();
            }

            return brukernavn;
        }

        /// <summary>
        /// Returns the cached COM object, creating it only when none is cached. While an object is
        /// cached, interfaceVersion is ignored, so a request for version 2 can return the version 3
        /// object.
        /// </summary>
        private dynamic GetCallbackCom(string interfaceVersion)
        {
            lock (lockObject)
            {
                bool callComIsNull;
                try
                {
                    // Any exception raised while checking the cached object is treated as no
                    // object, which leads to a fresh instance.
                    callComIsNull = callbackCom == null;
                }
                catch (Exception)
                {
                    callComIsNull = true;
                }

                if (callComIsNull)
                {
                    var interfaceType = InterfaceId + interfaceVersion;
                    // throwOnError is true, so an unregistered ProgID throws; the discovery loop
                    // catches that and moves on to the next version.
                    var ackEnvelopeType = Type.GetTypeFromProgID(interfaceType, true);
                    callbackCom = Activator.CreateInstance(ackEnvelopeType);
                }

                return callbackCom;
            }
        }
    }
}
