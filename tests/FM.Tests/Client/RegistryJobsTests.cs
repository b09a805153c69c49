/*
 * Checks VibItemSender and MultidoseDoctorRegister against recording fakes. SendM1 passes the item
 * itself with the patient id, while ReSendM5 passes only the item's id with the patient id.
 * Registration asks for an unsigned M271, has it signed and sends the signed message to the RF
 * service. When the answer reports a registered change, the context's patient is replaced and the
 * lookup callback runs once. An empty signed list sends nothing and runs no lookup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.View.Presenters;
using FM.Client.ViewModel.HelperClasses;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using Xunit;
using IMessage = System.Runtime.Remoting.Messaging.IMessage;

namespace FM.Tests.Client
{
    /// <summary>
    /// Jobs of classes the client's registry joins that reach the server: sending a signed
    /// prescription or recall, and registering the user as the patient's multidose doctor.
    /// The server side and the user's answers are played by recording fakes of the interfaces.
    /// </summary>
    public class RegistryJobsTests
    {
        /// <summary>
        /// A recording fake of an interface: each call is logged with its arguments and answered by
        /// the handler given for the method's name (properties: "get_X"/"set_X" keep a value).
        /// </summary>
        private class Fake<T> : RealProxy where T : class
        {
            /// <summary>
            /// Calls are kept in the order they were made, so the tests can assert on order and
            /// arguments.
            /// </summary>
            public readonly List<Tuple<string, object[]>> Calls = new List<Tuple<string, object[]>>();
            private readonly Dictionary<string, Func<object[], object>> handlers = new Dictionary<string, Func<object[], object>>();
            /// <summary>
            /// Backs properties that have no handler, so a set followed by a get returns the value;
            /// ContextFor relies on this for Patient.
            /// </summary>
            private readonly Dictionary<string, object> properties = new Dictionary<string, object>();

            public Fake() : base(typeof(T)) { }

            public T Object => (T)GetTransparentProxy();

            public Fake<T> On(string method, Func<object[], object> handler) { handlers[method] = handler; return this; }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                Calls.Add(Tuple.Create(call.MethodName, call.Args));
                object result = null;
                // A handler takes precedence, even over a "set_" or "get_" name.
                if (handlers.TryGetValue(call.MethodName, out var handler)) result = handler(call.Args);
                else if (call.MethodName.StartsWith("set_")) properties[call.MethodName.Substring(4)] = call.Args[0];
                else if (call.MethodName.StartsWith("get_")) properties.TryGetValue(call.MethodName.Substring(4), out result);
                // Methods that have no handler and are not properties return null.
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }

        private static Fake<IContext> ContextFor(PatientItem patient)
        {
            var context = new Fake<IContext>();
            // The value goes into the fake's property store and is read back through get_Patient
            // by the code under test.
            context.Object.Patient = patient;
            return context;
        }

        [Fact]
        public void Sending_passes_the_item_with_the_patient_and_a_resend_only_the_stored_item_id()
        {
            var patient = new PatientItem { Id = Guid.NewGuid() };
            var item = new VibItem { Id = Guid.NewGuid() };
            var server = new Fake<IWcfMessageSenderService>();
            var sender = new VibItemSender(server.Object);

            sender.SendM1(item, ContextFor(patient).Object);
            sender.ReSendM5(item, ContextFor(patient).Object);

            Assert.Equal(new[] { "SendM1", "ReSendM5" }, server.Calls.Select(c => c.Item1));
            Assert.Same(item, server.Calls[0].Item2[0]);
            Assert.Equal(patient.Id, server.Calls[0].Item2[1]);
            // ReSendM5 gets the item's Id, not the item itself.
            Assert.Equal(item.Id, server.Calls[1].Item2[0]);
            Assert.Equal(patient.Id, server.Calls[1].Item2[1]);
        }

        [Fact]
        public void A_recorded_multidose_registration_updates_the_patient_and_runs_the_lookup()
        {
            var patient = new PatientItem { Id = Guid.NewGuid() };
            var registered = new PatientItem { Id = patient.Id };
            var signed = new MsgHead();
            // Supplies the unsigned message that is then handed to the signer.
            var requests = new Fake<IMessageRequestService>().On("RequestUnsignedM271", a => new MsgHead());
            // Signing returns one message, and the test checks that this same instance is sent.
            var signer = new Fake<IS44SignMsgHeadPresenter>().On("SignM271Messages", a => new List<MsgHead> { signed });
            // RegistrertEndring true together with a patient is the answer that replaces the
            // context's patient.
            var rf = new Fake<IRfService>().On("SendMultidoseRegistration", a => new M271Response { RegistrertEndring = true, Patient = registered });
            var context = ContextFor(patient);
            var lookups = 0;

            new MultidoseDoctorRegister(requests.Object, signer.Object, rf.Object, new Fake<IMessageBoxPresenter>().Object)
                .RegisterMultidoseDoctor(context.Object, true, () => lookups++);

            var send = Assert.Single(rf.Calls);
            Assert.Same(signed, send.Item2[0]);
            // In this run, SendMultidoseRegistration's second argument is false, and so is
            // RequestUnsignedM271's third argument.
            Assert.Equal(false, send.Item2[1]);
            Assert.Equal(false, requests.Calls.Single().Item2[2]);
            // The context now holds the very instance from the response.
            Assert.Same(registered, context.Object.Patient);
            Assert.Equal(1, lookups);
        }

        [Fact]
        public void A_cancelled_signing_sends_nothing()
        {
            var requests = new Fake<IMessageRequestService>().On("RequestUnsignedM271", a => new MsgHead());
            // An empty signed list stands for a cancelled signing.
            var signer = new Fake<IS44SignMsgHeadPresenter>().On("SignM271Messages", a => new List<MsgHead>());
            var rf = new Fake<IRfService>();
            var lookups = 0;

            new MultidoseDoctorRegister(requests.Object, signer.Object, rf.Object, new Fake<IMessageBoxPresenter>().Object)
                .RegisterMultidoseDoctor(ContextFor(new PatientItem { Id = Guid.NewGuid() }).Object, false, () => lookups++);

            // Nothing reaches the RF service and the lookup callback never runs.
            Assert.Empty(rf.Calls);
            Assert.Equal(0, lookups);
        }
    }
}
