/*
 * Round-trips values through the data contract serializers that client and server share. RoundTrip
 * writes and reads with a DataContractSerializer for the value's declared type.
 * OperationSerializer builds the serializer that WcfConfiguration sets on IWcfRequestService's
 * Invoke operation. Read writes with whatever serializer it is given and reads back with that
 * operation serializer, so a test can check both what the operation accepts and what it refuses.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel.Description;
using System.Xml.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework;
using VALMEBEX.Common.DataModel;
using Xunit;

namespace FM.Tests.Common
{
    /// <summary>
    /// Objects the client and the server hand each other go through the data contract serializer and come back whole.
    /// </summary>
    public class ContractSerializationTests
    {
        private static T RoundTrip<T>(T value)
        {
            var serializer = new DataContractSerializer(typeof(T));
            using (var stream = new MemoryStream())
            {
                serializer.WriteObject(stream, value);
                // The stream must be rewound after writing; otherwise ReadObject would start at
                // the end of the data just written.
                stream.Position = 0;
                return (T)serializer.ReadObject(stream);
            }
        }

        /// <summary>
        /// The serializer WcfConfiguration puts on the request service's operation, as client and server use it.
        /// </summary>
        private static XmlObjectSerializer OperationSerializer()
        {
            // The contract description is built from the interface on each call, so each Read gets
            // its own operation and behavior collection.
            var operation = ContractDescription.GetContract(typeof(IWcfRequestService)).Operations.Find("Invoke");
            // The behavior collection is keyed by type, so the behavior is added only when none is
            // present.
            if (operation.Behaviors.Find<DataContractSerializerOperationBehavior>() == null)
            {
                // .NET's contract description has this behavior; Mono's has not.
                operation.Behaviors.Add(new DataContractSerializerOperationBehavior(operation));
            }

            // The serializer is taken from the operation's behavior only after WcfConfiguration
            // has worked on it, so it is the one client and server actually use.
            WcfConfiguration.ApplyNetDataContractSerializer(operation);
            // The root name and namespace match those the refusal test gives its
            // NetDataContractSerializer, so that message differs only in the type it names.
            return operation.Behaviors.Find<DataContractSerializerOperationBehavior>().CreateSerializer(typeof(object), "InvokeResult", "http://tempuri.org/", new List<Type>());
        }

        private static object Read(XmlObjectSerializer writer, object value)
        {
            using (var stream = new MemoryStream())
            {
                writer.WriteObject(stream, value);
                stream.Position = 0;
                // A fresh operation serializer reads each message, whatever serializer wrote it.
                return OperationSerializer().ReadObject(stream);
            }
        }

        [Fact]
        public void An_operation_message_of_the_products_types_reads_back()
        {
            // The value combines a nested tuple, an XElement list behind an interface, a
            // dictionary of nullable Guids and an int array, all of which the operation serializer
            // must accept.
            var result = Tuple.Create(
                new AdrRegItemLocal { Name = "Legekontoret" },
                Tuple.Create(new XElement("a"), (IList<XElement>)new List<XElement> { new XElement("b") }),
                new Dictionary<string, Guid?> { { "id", Guid.NewGuid() } },
                new[] { 1, 2 });

            // The cast fails unless the exact generic tuple type comes back.
            var copy = (Tuple<AdrRegItemLocal, Tuple<XElement, IList<XElement>>, Dictionary<string, Guid?>, int[]>)Read(OperationSerializer(), result);
            Assert.Equal("Legekontoret", copy.Item1.Name);
            Assert.Equal("b", copy.Item2.Item2[0].Name.LocalName);
        }

        [Fact]
        public void An_operation_message_naming_a_type_outside_the_contracts_is_refused()
        {
            // NetDataContractSerializer writes the CLR type name into the message, and Version is
            // not among the application's contract types.
            var result = new Version(1, 2);

            Assert.ThrowsAny<SerializationException>(() => Read(new NetDataContractSerializer("InvokeResult", "http://tempuri.org/"), result));
        }

        [Fact]
        public void A_history_item_keeps_its_stop_and_removal_events()
        {
            var vibItemId = Guid.NewGuid();
            var item = new LibHistoryItem("1", "Paracet", "ID_1", false, true, false, false, false, false, "N02BE01", null, false, null, false, false);
            item.AddStop(vibItemId, new DateTime(2024, 3, 1));
            item.AddRemoval(vibItemId, new DateTime(2024, 3, 2), "Ola", "Feil pasient");

            // The events come back in the order they were added, each as its own subclass.
            var events = RoundTrip(item).Events;
            Assert.IsType<LibHistoryItemStop>(events[0]);
            Assert.Equal("Ola", Assert.IsType<LibHistoryItemRemoved>(events[1]).NameOfUser);
        }

        [Fact]
        public void An_address_register_item_keeps_its_municipality()
        {
            var item = new AdrRegItemLocal { Name = "Legekontoret", Municipality = new CodedString { V = "0301", DN = "Oslo" } };

            // With the null-conditional, a lost Municipality fails as an inequality rather than a
            // NullReferenceException.
            Assert.Equal("0301", RoundTrip(item).Municipality?.V);
        }

        [Fact]
        public void A_patients_basic_info_keeps_its_values()
        {
            var id = Guid.NewGuid();
            var patient = new PatientLimitedInfo(id, "Kari", null, "Nordmann", CsGenderEnum.Female, new DateTime(1980, 5, 1),
                "01058012345", null, null, null, false, null, null, false, false, false, true, false, null);

            // PllRegistered is checked as true because a bool that was not carried over would read
            // back as false.
            var copy = RoundTrip(patient);
            Assert.Equal(id, copy.Id);
            Assert.Equal("Nordmann", copy.FamilyName);
            Assert.Equal("01058012345", copy.Fnr);
            Assert.True(copy.PllRegistered);
        }
    }
}
