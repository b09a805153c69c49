using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using FM.Common.ClientServerApi;
using FM.Core.AppServer;
using FM.Core.Repositories;
using Xunit;

namespace FM.Tests.Core
{
    /// <summary>
    /// The Sybevel reconciliation through the WCF service class: the patient's LIB (from the
    /// repository, which needs SQL Server, so answered here) and a medication text go through
    /// Sybevel's MedExt and come back as matched pairs and the marked-up text.
    /// </summary>
    public class SybevelServiceTests
    {
        [Fact]
        public void MedicationOnlyInTheTextComesBackAsANewPrescriptionWithTheTextMarked()
        {
            var patientId = Guid.NewGuid();
            var repository = Answering<IVibItemRepository>(nameof(IVibItemRepository.LoadActiveAndFutureStoppedAndPendingRecallVibItemInfoForPatient),
                args => (Guid)args[0] == patientId ? new List<VibItemInfoBase>() : null);

            var output = new WcfSybevelService(repository).ProcessMedicationText(patientId, "Albyl-E 75 mg daglig");

            Assert.Empty(output.Lib);
            var match = Assert.Single(output.Matches);
            Assert.Null(match.Item1.Name);
            Assert.False(match.Item1.CanStopPrescription);
            Assert.Equal("Albyl - E", match.Item2.Name);
            Assert.Equal("B01AC06", match.Item2.Atc);
            Assert.Equal("75 mg", match.Item2.Strength);
            Assert.Equal("daglig", match.Item2.Dosing);
            Assert.True(match.Item2.CanCreatePrescription);
            Assert.False(match.Item2.CanChangePrescription);
            Assert.Equal("<b>Albyl - E</b> 75 mg daglig", output.HighlightedMedicationText);
        }

        /// <summary>
        /// An implementation of the interface that answers one method and throws for any other.
        /// </summary>
        private static T Answering<T>(string method, Func<object[], object> answer) where T : class
        {
            return (T)new OneMethodProxy(typeof(T), method, answer).GetTransparentProxy();
        }

        private class OneMethodProxy : RealProxy
        {
            private readonly string method;
            private readonly Func<object[], object> answer;

            public OneMethodProxy(Type type, string method, Func<object[], object> answer) : base(type)
            {
                this.method = method;
                this.answer = answer;
            }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                if (call.MethodName != this.method)
                {
                    throw new NotSupportedException(call.MethodName);
                }

                return new ReturnMessage(this.answer(call.Args), null, 0, call.LogicalCallContext, call);
            }
        }
    }
}
