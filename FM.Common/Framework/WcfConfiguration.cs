/*
 * Collects the WCF settings that server and clients share, so both ends build matching endpoints.
 * It supplies the net.tcp binding (security, quotas, timeouts, clock skew), per-contract
 * addresses, the endpoint identity, throttling numbers, message header names and fault
 * descriptions. It also swaps an operation's serializer for NetDataContractSerializer behind a
 * type allow-list, and reads the assembly version and link time. The appSettings switches are
 * re-read from the config file on each call. The fault-type and service-contract lists are each
 * built once and then shared. The public static fields are read when a binding is built, so they
 * must be set before BindingForService is called.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Security.Tokens;
using System.Xml;

namespace FM.Common.Framework
{
	public static class WcfConfiguration
	{
		/// <summary>
		/// Guards the lazy build of faultContracts; NoRecursion means a thread holding the
		/// upgradeable lock may still take the write lock, but may not re-enter either lock.
		/// </summary>
		private static readonly System.Threading.ReaderWriterLockSlim Rwl = new System.Threading.ReaderWriterLockSlim(System.Threading.LockRecursionPolicy.NoRecursion);

	    private static IList<Type> faultContracts;

		private const int MinNumberOfConnections = 16;
		private const int MaxNumberOfConnections = 100;
		private const int OpenTimeoutSeconds = 30;
		private const int ReceiveTimeoutSeconds = 3600;

		// ReSharper disable once InconsistentNaming
		public static int SendTimeoutSeconds = 120;
		public static int MaxBufferSize = 10485760;
		/// <summary>
		/// Copied from MaxBufferSize once, when the type initialises; a later change to
		/// MaxBufferSize does not reach this field.
		/// </summary>
		public static int MaxReceivedMessageSize = MaxBufferSize;

	    private static IEnumerable<Type> FaultContracts
	    {
	        get
	        {
	            // Only one thread can hold the upgradeable lock at a time, so the first caller
	            // builds the list under the write lock and later callers find it already set.
	            Rwl.EnterUpgradeableReadLock();
	            try
	            {
	                if (faultContracts == null)
	                {
	                    Rwl.EnterWriteLock();
	                    try
	                    {
	                        // The list holds the types of the faults assembly whose names end in
	                        // "Fault" and that carry DataContractAttribute, inherited or not.
	                        if (faultContracts == null)
	                            faultContracts = typeof(ClientServerApi.Faults.UnexpectedFault).Assembly.GetTypes()
	                                .Where(type => type.Name.EndsWith("Fault") && type.GetCustomAttributes(typeof(DataContractAttribute), true).Any()).ToList();
	                    }
	                    finally
	                    {
	                        Rwl.ExitWriteLock();
	                    }
	                }
	            }
	            finally
	            {
	                Rwl.ExitUpgradeableReadLock();
	            }
	            // Read outside the lock; once set, the field is not reassigned.
	            return faultContracts;
	        }
	    }

		/// <summary>
		/// The security of the net.tcp binding: the program's config file may name it (appSettings
		/// "WcfSecurityMode", a SecurityMode name such as None, for a runtime without a TLS listener);
		/// without that setting TransportWithMessageCredential.
		/// </summary>
		private static SecurityMode ConfiguredSecurityMode()
		{
			SecurityMode mode;
			var setting = System.Configuration.ConfigurationManager.AppSettings["WcfSecurityMode"];
			// Enum.TryParse here is case-sensitive; a missing key gives null, which fails to parse
			// and falls back to TransportWithMessageCredential.
			return Enum.TryParse(setting, out mode) ? mode : SecurityMode.TransportWithMessageCredential;
		}

		public static Binding BindingForService(bool isServerSide)
		{
			var binding = new NetTcpBinding(ConfiguredSecurityMode())
			{
				Security =
				{
					Transport = {ClientCredentialType = TcpClientCredentialType.None},
					Message = {ClientCredentialType = System.ServiceModel.MessageCredentialType.UserName}
				},
				ReaderQuotas =
				{
					MaxArrayLength = Int32.MaxValue,
					MaxBytesPerRead = Int32.MaxValue,
					MaxDepth = Int32.MaxValue,
					MaxNameTableCharCount = Int32.MaxValue,
					MaxStringContentLength = Int32.MaxValue
				},
				SendTimeout = TimeSpan.FromSeconds(SendTimeoutSeconds),
				OpenTimeout = TimeSpan.FromSeconds(OpenTimeoutSeconds),
				ReceiveTimeout = TimeSpan.FromSeconds(ReceiveTimeoutSeconds),
				ListenBacklog = 500
			};

            // The server accepts up to 500 pooled connections and a client keeps up to 10.
            binding.MaxConnections = isServerSide ? 500 : 10;
            
		    binding.MaxBufferPoolSize = 1048576;
			binding.MaxBufferSize = MaxBufferSize;
			// Under WCF's default buffered transfer mode, MaxBufferSize and MaxReceivedMessageSize
			// must be equal, so both take the same value (10485760 bytes by default).
			binding.MaxReceivedMessageSize = MaxBufferSize;

			TimeSpan maxClockSkew = TimeSpan.FromHours(24);

			// NetTcpBinding exposes no clock-skew setting, so it is turned into a CustomBinding to
			// reach its security binding element.
			var cb = new CustomBinding(binding);

			// With SecurityMode None or Transport there is no TransportSecurityBindingElement,
			// Find returns null, and the clock-skew steps are skipped.
			var tsbe = cb.Elements.Find<TransportSecurityBindingElement>();

			if (tsbe != null)
			{
				tsbe.LocalServiceSettings.MaxClockSkew = TimeSpan.FromHours(24);
				tsbe.LocalClientSettings.MaxClockSkew = TimeSpan.FromHours(24);
			}

			if (tsbe != null)
			{
				// When the message credential is carried over a secure conversation, its bootstrap
				// element has its own settings, which the outer element's skew does not cover.
				var scstpe = tsbe.EndpointSupportingTokenParameters.Endorsing.OfType<SecureConversationSecurityTokenParameters>().FirstOrDefault();
				if (scstpe != null)
				{
					var sbe = scstpe.BootstrapSecurityBindingElement;
					
					sbe.LocalClientSettings.MaxClockSkew = maxClockSkew;
					sbe.LocalServiceSettings.MaxClockSkew = maxClockSkew;
				}
			}

			return cb;
		}

		public static Uri UriForService<TContract>(Uri baseAddress)
		{
			return new Uri(ContractBaseAddress(baseAddress, typeof(TContract)), typeof(TContract).Name);
		}

		/// <summary>
		/// The base address of a contract's endpoint. Mono's net.tcp lets one service host listen on a
		/// port (.NET shares the port among the hosts of a process): where the program's config file sets
		/// appSettings "WcfPortPerContract" to true, each service contract of FM.Common listens on a port of
		/// its own, the base address's port plus its place among them (by full name, from 1). Server and
		/// clients reach the same address, as both take it from here.
		/// </summary>
		private static Uri ContractBaseAddress(Uri baseAddress, Type contract)
		{
			bool portPerContract;
			// Only a value that parses as true (in any case) turns per-contract ports on; a
			// missing or unparsable value keeps the shared port.
			if (!bool.TryParse(System.Configuration.ConfigurationManager.AppSettings["WcfPortPerContract"], out portPerContract) || !portPerContract)
			{
				return baseAddress;
			}

			// For example, with base port 8000, the contract at index 2 listens on 8003. A type
			// not in the list gives IndexOf -1, which leaves the port at 8000.
			return new UriBuilder(baseAddress) { Port = baseAddress.Port + 1 + ServiceContracts.Value.IndexOf(contract) }.Uri;
		}

		/// <summary>
		/// The service contracts of FM.Common by full name, read from the assembly once for all hosts and clients.
		/// </summary>
		private static readonly Lazy<List<Type>> ServiceContracts = new Lazy<List<Type>>(() =>
		{
			Type[] types;
			try
			{
				types = typeof(WcfConfiguration).Assembly.GetTypes();
			}
			catch (ReflectionTypeLoadException e)
			{
				// If some types fail to load, those that did load are still used, with the null
				// entries dropped.
				types = e.Types.Where(type => type != null).ToArray();
			}

			// Ordinal ordering by full name gives every process the same index for a contract,
			// regardless of the order reflection returns types.
			return types.Where(type => type.IsInterface && type.IsDefined(typeof(ServiceContractAttribute), false)).OrderBy(type => type.FullName, StringComparer.Ordinal).ToList();
		});

		/// <summary>
		/// Whether aborting a client channel also aborts the channel factory it came from (Mono's
		/// WCF does so; .NET does not): where the program's config file sets appSettings
		/// "WcfChannelAbortClosesFactory" to true, a client drops its factory after an abort.
		/// </summary>
		public static bool ChannelAbortClosesFactory()
		{
			bool closesFactory;
			// False unless the setting parses as true.
			return bool.TryParse(System.Configuration.ConfigurationManager.AppSettings["WcfChannelAbortClosesFactory"], out closesFactory) && closesFactory;
		}

		public static EndpointIdentity EndpointIdentityForService()
		{
			return EndpointIdentity.CreateDnsIdentity("eResept Forskrivningsmodule Server");
		}

		public static string CertificateThumbprintForService()
		{
			return "60C8B3C8BFA69F4EAB514F7155995A396A722A3A";
		}

        public static int GetMaxItemsInObjectGraph()
        {
            return Int32.MaxValue;
        }

		// Number of parallel calls allowed pr, session (serial)
		public static int GetMaxConcurrentCalls()
		{
			try
			{
				// ProcessorCount times 16, clamped to the range 16–100. For example, 1 core gives
				// 16, 4 cores give 64 and 8 cores give 128, which is cut to 100.
				int maxNumberOfConnectionsForCurrentComputer = Environment.ProcessorCount * MinNumberOfConnections;

				if (maxNumberOfConnectionsForCurrentComputer < MinNumberOfConnections)
					return MinNumberOfConnections;

				return maxNumberOfConnectionsForCurrentComputer > MaxNumberOfConnections
						   ? MaxNumberOfConnections
						   : maxNumberOfConnectionsForCurrentComputer;
			}
			catch (Exception)
			{
				return MinNumberOfConnections;
			}
		}

		// Number of parallel sessions allowed pr, connection
		public static int GetMaxConcurrentSessions()
		{
			return 500;
		}

		public static TimeSpan GetTransactionTimeout()
		{
			// With the default SendTimeoutSeconds of 120 this is 30 + 120 = 150 seconds. Lowering
			// SendTimeoutSeconds to 60 gives 90, which is raised to the 120-second floor.
			return TimeSpan.FromSeconds(Math.Max(120, OpenTimeoutSeconds + SendTimeoutSeconds));
		}

		public static string SystemVersion()
		{
			return typeof(WcfConfiguration).Module.Assembly.GetName().Version.ToString();
		}

		public static DateTime SystemLastUpdated()
		{
			// Reads the link time from the assembly file on disk, so the file must be readable at
			// its Location.
			return GetLinkerTimestampUtc(typeof(WcfConfiguration).Module.Assembly.Location);
		}

		public static string SystemVersionHeaderName()
		{
			return "SystemVersion";
		}

		public static string SystemVersionHeaderNamespace()
		{
			return "http://torsaria.com/PrescriptionModule";
		}

		public static string ServerAddressesHeaderName()
		{
			return "ServerAddresses";
		}

		public static string ServerAddressesHeaderNamespace()
		{
			// Both headers share one namespace, so a change to SystemVersionHeaderNamespace moves
			// both.
			return SystemVersionHeaderNamespace();
		}

	    public static void ApplyFaultContracts(FaultDescriptionCollection faultDescriptionCollection, string ns, string contractName, string operationName)
	    {
	        foreach (var type in FaultContracts)
	        {
	            // The fault name is the type name with "Fault" appended. The action is ns +
	            // contractName + "/" + operationName + that fault name, and the type serves as the
	            // fault's detail.
	            var faultName = type.Name + "Fault";
	            var description = new FaultDescription(ns + contractName + "/" + operationName + faultName)
	            {
	                Name = faultName,
	                Namespace = ns,
	                DetailType = type
	            };
	            faultDescriptionCollection.Add(description);
	        }
        }

        public static void ApplyNetDataContractSerializer(OperationDescription operation)
        {
            // Operations without a DataContractSerializerOperationBehavior are left untouched.
            var behaviorToRemove = operation.Behaviors.Find<DataContractSerializerOperationBehavior>();

            if (behaviorToRemove != null)
            {
                operation.Behaviors.Remove(behaviorToRemove);
                // The replacement keeps the graph limit at Int32.MaxValue, matching
                // GetMaxItemsInObjectGraph.
                operation.Behaviors.Add(new WcfNetDataContractOperationBehavior(operation) { MaxItemsInObjectGraph = GetMaxItemsInObjectGraph() });
            }
        }

        private class WcfNetDataContractOperationBehavior : DataContractSerializerOperationBehavior
        {
            public WcfNetDataContractOperationBehavior(OperationDescription operation)
                : base(operation)
            {
            }

            public override XmlObjectSerializer CreateSerializer(Type type, String name, String ns, IList<Type> knownTypes)
            {
                // The requested type and known types are not passed on, because
                // NetDataContractSerializer writes the CLR type names into the message. Every
                // deserialised type name then goes through the binder.
                return new NetDataContractSerializer(name, ns) { Binder = new WcfSerializationBinder() };
            }

            public override XmlObjectSerializer CreateSerializer(Type type, XmlDictionaryString name, XmlDictionaryString ns, IList<Type> knownTypes)
            {
                return new NetDataContractSerializer(name, ns) { Binder = new WcfSerializationBinder() };
            }
        }

        /// <summary>
        /// The types a message may name: this product's own, and the framework's plain data types and
        /// collections of them; any other type named in a message is refused.
        /// </summary>
        private class WcfSerializationBinder : SerializationBinder
        {
            /// <summary>
            /// Nullable&lt;&gt; is listed as an open definition, because IsAllowed compares a
            /// generic type by its definition after checking its arguments.
            /// </summary>
            private static readonly Type[] PlainTypes = { typeof(object), typeof(string), typeof(decimal), typeof(DateTime), typeof(DateTimeOffset), typeof(TimeSpan), typeof(Guid), typeof(Uri), typeof(Nullable<>), typeof(System.Data.Linq.Binary) };

            /// <summary>
            /// These are the assemblies that hold List&lt;&gt;, HashSet&lt;&gt; and
            /// SortedSet&lt;&gt;; only their System.Collections.Generic and
            /// System.Collections.ObjectModel types pass.
            /// </summary>
            private static readonly Assembly[] CollectionAssemblies = { typeof(List<>).Assembly, typeof(HashSet<>).Assembly, typeof(SortedSet<>).Assembly };

            public override Type BindToType(string assemblyName, string typeName)
            {
                // The serializer names mscorlib "0".
                var type = (assemblyName == "0" ? typeof(object).Assembly : Assembly.Load(assemblyName)).GetType(typeName);
                // An assembly name that cannot be loaded throws from Assembly.Load instead of
                // reaching this SerializationException.
                if (type == null || !IsAllowed(type))
                    throw new SerializationException("A message may not carry the type '" + typeName + "'.");
                return type;
            }

            private static bool IsAllowed(Type type)
            {
                // An array is allowed exactly when its element type is, including nested arrays.
                if (type.IsArray)
                    return IsAllowed(type.GetElementType());
                // Every generic argument must pass on its own. For example, List<Guid> passes,
                // while Dictionary<string, T> fails if T comes from an assembly not listed here.
                if (type.IsGenericType && !type.GetGenericArguments().All(IsAllowed))
                    return false;
                type = type.IsGenericType ? type.GetGenericTypeDefinition() : type;
                // Besides this assembly's own types, any primitive and any enum from any assembly
                // passes. Tuples pass only from mscorlib's System namespace, and LINQ-to-XML types
                // only from their own assembly.
                return type.Assembly == typeof(WcfConfiguration).Assembly || type.IsPrimitive || type.IsEnum || PlainTypes.Contains(type)
                    || (type.Assembly == typeof(object).Assembly && type.Namespace == "System" && type.Name.StartsWith("Tuple`"))
                    || (type.Assembly == typeof(System.Xml.Linq.XElement).Assembly && type.Namespace == "System.Xml.Linq")
                    || (CollectionAssemblies.Contains(type.Assembly) && (type.Namespace == "System.Collections.Generic" || type.Namespace == "System.Collections.ObjectModel"));
            }
        }

		#region Get Linker Timestamp
		// http://www.codeproject.com/Articles/34733/Get-Linker-Timestamp

		private static DateTime GetLinkerTimestampUtc(Assembly assembly)
		{
			return GetLinkerTimestampUtc(assembly.Location);
		}

		private static DateTime GetLinkerTimestampUtc(string filePath)
		{
			// Get raw bytes
			var array = new byte[2048];
			// FileShare.ReadWrite lets the file be read while another process has it open for
			// writing.
			using (Stream file = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
			{
				file.Read(array, 0, array.Length);
			}

			// In the PE format, offset 0x3C (60) holds the file offset of the PE header. The link
			// timestamp sits 8 bytes past that offset, after the 4-byte signature and the 2-byte
			// machine and section-count fields.
			const int linkTimestampOffsetInPeHeader = 60;
			const int linkTimestampOffsetInFile = 8;

			// The whole header must fall within the 2048 bytes read above, or ToInt32 throws.
			var linkTimeAddr = BitConverter.ToInt32(array, linkTimestampOffsetInPeHeader) + linkTimestampOffsetInFile;

			// Get timestamp
			var linkTimeSec = BitConverter.ToInt32(array, linkTimeAddr);
			// The PE timestamp counts seconds since the Unix epoch in UTC.
			var basis = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
			return basis.AddSeconds(linkTimeSec);
		}

		#endregion
	}
}
