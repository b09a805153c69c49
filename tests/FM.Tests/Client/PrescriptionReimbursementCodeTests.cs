/*
 * The constructor configures the process-wide StructureMap container so the codes can read the
 * ICPC and ICD-10 OIDs. The provider's dependencies are RealProxy fakes that answer by member
 * name. Provider gives back a config listing the given codes and one Vilkar per condition id, plus
 * a validator provider whose ConditionResult answers with the response set up for that id. Each
 * test calls GetConfig with the user's code-system choice and a patient (or none), then reads the
 * offered and invalid lists and each code's Valid, ShowAsValid and ToolTip. The last test builds a
 * viewer straight from a CV, without the provider.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using FM.Client.Model;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Client.ViewModel.HelperClasses.S15;
using FM.Common;
using FM.Common.ConditionValidators;
using FM.Common.DataModel;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Common.DataModel.Stds;
using FM.Common.Framework;
using VALMEBEX.Common.DataModel;
using Xunit;
using IMessage = System.Runtime.Remoting.Messaging.IMessage;

namespace FM.Tests.Client
{
    /// <summary>
    /// The reimbursement codes (§ 2) the prescription form (S15) offers: the codes of the user's
    /// code system (ICPC or ICD-10) are offered, the others are known as invalid; each offered code
    /// is checked against its conditions for the patient; a failed code can still be chosen unless
    /// it failed on the issuer checks (the form then asks who instituted the treatment).
    /// </summary>
    // The codes read their code systems through the process-wide container (ObjectFactory).
    [Collection("ObjectFactory")]
    public class PrescriptionReimbursementCodeTests
    {
        /// <summary>
        /// ObjectFactory.Initialize replaces the container's configuration, so each test instance
        /// registers the fake again. The collection attribute keeps tests that share the container
        /// from running in parallel.
        /// </summary>
        public PrescriptionReimbursementCodeTests()
        {
            // The code systems (read from the server's code lists) as the tests' two OIDs.
            var codingSystems = Service.For<ICodingSystems>(new Dictionary<string, object>
            {
                { "get_IcpcRefhjemmelCodes", Service.For<IIcpcRefhjemmelCodes>(new Dictionary<string, object> { { "get_Oid", Icpc } }) },
                { "get_Icd10RefhjemmelCodes", Service.For<IIcd10RefhjemmelCodes>(new Dictionary<string, object> { { "get_Oid", Icd10 } }) }
            });
            StructureMap.ObjectFactory.Initialize(x => x.For<ICodingSystems>().Use(codingSystems));
        }

        /// <summary>
        /// Each code's S is set to one of these two OIDs. Which list a code lands in follows from
        /// which OID matches the user's code system.
        /// </summary>
        private const string Icpc = "2.16.578.1.12.4.1.1.7170";
        private const string Icd10 = "2.16.578.1.12.4.1.1.7110";

        /// <summary>
        /// Answers a service interface's calls by member name (unnamed members give the default).
        /// </summary>
        private class Service : RealProxy
        {
            /// <summary>
            /// Keyed by method name; property getters appear under names such as get_Oid.
            /// </summary>
            private readonly IDictionary<string, object> answers;

            public Service(Type type, IDictionary<string, object> answers) : base(type)
            {
                this.answers = answers;
            }

            /// <summary>
            /// A Func&lt;object[], object&gt; answer is called with the call's arguments, so the
            /// result can depend on them; any other answer is returned as it is.
            /// </summary>
            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                object answer;
                if (!answers.TryGetValue(call.MethodName, out answer))
                {
                    var returnType = ((System.Reflection.MethodInfo)call.MethodBase).ReturnType;
                    // A value type with no answer gets its default instance (0, false), and
                    // reference types get null. Void is excluded because Activator.CreateInstance
                    // cannot create it.
                    answer = returnType.IsValueType && returnType != typeof(void) ? Activator.CreateInstance(returnType) : null;
                }

                var func = answer as Func<object[], object>;
                // The return message carries no out arguments (null and a count of 0).
                return new ReturnMessage(func != null ? func(call.Args) : answer, null, 0, call.LogicalCallContext, call);
            }

            public static T For<T>(IDictionary<string, object> answers = null)
            {
                // With no answers the dictionary is empty, so every member returns its default,
                // which is how the clock and configuration fakes are made.
                return (T)new Service(typeof(T), answers ?? new Dictionary<string, object>()).GetTransparentProxy();
            }
        }

        /// <summary>
        /// A condition that holds or fails for the patient as the test says.
        /// </summary>
        private class ConditionResult : IConditionValidator
        {
            /// <summary>
            /// Both Validate methods return this same response; the patient, user and issuer
            /// members all return null.
            /// </summary>
            private readonly ValidationResponse response;

            public ConditionResult(Vilkar condition, ValidationResponse response)
            {
                Condition = condition;
                this.response = response;
            }

            public Vilkar Condition { get; private set; }
            public PatientLimitedInfo Patient { get { return null; } }
            public User User { get { return null; } }
            public InstitutedBy InstitutedBy { get { return null; } }
            public ValidationResponse Validate() { return response; }
            public ValidationResponse ValidateWithUnstructuredConditions() { return response; }
        }

        /// <summary>
        /// Gives each code the DN "Diagnose " plus its value and a Refusjonsvilkar for each
        /// condition id, so for "T90" with "V1" the DN is "Diagnose T90" with one condition.
        /// </summary>
        private static RefusjonskodeViewer Code(string value, string system, params string[] conditionIds)
        {
            var code = new Refusjonskode { Refusjonskode1 = new CV { V = value, S = system, DN = "Diagnose " + value } };
            foreach (var id in conditionIds)
            {
                code.Refusjonsvilkar.Add(new Refusjonsvilkar { RefVilkar = id });
            }

            return new RefusjonskodeViewer(code, "Bruk " + value);
        }

        private static S15RefusjonConfigProvider Provider(IList<RefusjonskodeViewer> codes, IDictionary<string, ValidationResponse> conditionResults)
        {
            // One Vilkar per key of the results, so a code that names an id missing here has no
            // Vilkar to check, as in the V9 test.
            var conditions = conditionResults.Keys.Select(id => new Vilkar { Id = id }).ToList();
            var config = new RefusjonConfig(true, false, false, true, false, codes.ToList(), new SortedSet<string>());

            var refusjon = Service.For<IRefusjonConfigProvider>(new Dictionary<string, object>
            {
                { "GetConfigAndVilkars", Tuple.Create(config, (IList<Vilkar>)conditions) }
            });
            // Looks up the response by the Vilkar's Id. The indexer throws for an id that is not
            // in the dictionary, so the provider is expected to ask only about the Vilkars it was
            // given.
            var validators = Service.For<IConditionValidatorProvider>(new Dictionary<string, object>
            {
                { "GetConditionValidator", (Func<object[], object>)(args => new ConditionResult((Vilkar)args[0], conditionResults[((Vilkar)args[0]).Id])) }
            });

            return new S15RefusjonConfigProvider(validators, refusjon, Service.For<IClock>(), Service.For<IDevTestRegistryProvider>(), Service.For<IConfigurationService>());
        }

        private static readonly IPrescribableObject Medication = new FM.Common.DataModel.Forskrivning.V2013_10_08.Legemiddelpakning();

        private static PatientLimitedInfo Patient()
        {
            return new PatientLimitedInfo(Guid.NewGuid(), "Kari", null, "Nordmann", CsGenderEnum.Female, new DateTime(1950, 5, 1), null, null, null, null, false, null, null, false, false, false, false, false, new List<string>());
        }

        [Fact]
        public void The_codes_of_the_users_code_system_are_checked_against_their_conditions_for_the_patient()
        {
            // Two ICPC codes and one ICD-10 code. V1 passes, and V2 fails with a reason and a
            // structured condition.
            var codes = new List<RefusjonskodeViewer> { Code("T90", Icpc, "V1"), Code("K86", Icpc, "V2"), Code("E11", Icd10, "V1") };
            var provider = Provider(codes, new Dictionary<string, ValidationResponse>
            {
                { "V1", new ValidationResponse() },
                { "V2", new ValidationResponse(false, "Only for patients over 18", StructuredConditions.StructuredCondition1) }
            });

            // For an ICPC user the ICPC codes are offered in their given order, and the ICD-10
            // code is listed as invalid by its CV.
            var config = provider.GetConfig(Medication, Patient(), new User { UseIcpc = true }, null, null);

            Assert.Equal(new[] { "T90", "K86" }, config.Paragraph2Codes.Select(x => x.Refusjonskode.V));
            Assert.Equal(new[] { "E11" }, config.InvalidParagraph2Codes.Select(x => x.V));
            var t90 = config.Paragraph2Codes[0];
            var k86 = config.Paragraph2Codes[1];
            Assert.True(t90.Valid);
            Assert.False(k86.Valid);
            // The failed condition's text becomes the code's tooltip.
            Assert.Equal("Only for patients over 18", k86.ToolTip);
            Assert.True(config.IsParagraph2Available);
        }

        [Fact]
        public void A_user_of_ICD10_is_offered_the_ICD10_codes()
        {
            var codes = new List<RefusjonskodeViewer> { Code("T90", Icpc), Code("E11", Icd10) };
            var provider = Provider(codes, new Dictionary<string, ValidationResponse>());

            // With UseIcpc false the roles swap: E11 is offered and T90 is listed as invalid.
            var config = provider.GetConfig(Medication, Patient(), new User { UseIcpc = false }, null, null);

            Assert.Equal(new[] { "E11" }, config.Paragraph2Codes.Select(x => x.Refusjonskode.V));
            Assert.Equal(new[] { "T90" }, config.InvalidParagraph2Codes.Select(x => x.V));
        }

        [Fact]
        public void Without_a_patient_the_conditions_are_not_checked()
        {
            var codes = new List<RefusjonskodeViewer> { Code("K86", Icpc, "V2") };
            var provider = Provider(codes, new Dictionary<string, ValidationResponse>
            {
                { "V2", new ValidationResponse(false, "Only for patients over 18", StructuredConditions.StructuredCondition1) }
            });

            // With no patient, K86 stays valid even though V2 would fail.
            var config = provider.GetConfig(Medication, null, new User { UseIcpc = true }, null, null);

            Assert.True(config.Paragraph2Codes.Single().Valid);
        }

        [Fact]
        public void A_condition_the_code_names_but_the_item_does_not_have_does_not_fail_the_code()
        {
            // V9 is named on the code but has no Vilkar, so nothing fails the code.
            var codes = new List<RefusjonskodeViewer> { Code("K86", Icpc, "V9") };
            var provider = Provider(codes, new Dictionary<string, ValidationResponse>());

            var config = provider.GetConfig(Medication, Patient(), new User { UseIcpc = true }, null, null);

            Assert.True(config.Paragraph2Codes.Single().Valid);
        }

        [Fact]
        public void A_code_failing_on_the_issuer_checks_cannot_be_chosen_while_other_failures_leave_it_choosable()
        {
            var specialistOnly = Code("K86", Icpc, "V3");
            var adultsOnly = Code("T90", Icpc, "V2");
            // Both codes fail. V3 fails on SpesialisthelsetjenestenOk, one of the issuer checks,
            // and V2 fails on StructuredCondition1.
            var provider = Provider(new List<RefusjonskodeViewer> { specialistOnly, adultsOnly }, new Dictionary<string, ValidationResponse>
            {
                { "V2", new ValidationResponse(false, "Only for patients over 18", StructuredConditions.StructuredCondition1) },
                { "V3", new ValidationResponse(false, "Instituted by a specialist", StructuredConditions.SpesialisthelsetjenestenOk) }
            });

            provider.GetConfig(Medication, Patient(), new User { UseIcpc = true }, null, null);

            // The issuer failure makes the code both invalid and shown as invalid.
            Assert.False(specialistOnly.Valid);
            Assert.False(specialistOnly.ShowAsValid);
            Assert.False(adultsOnly.Valid);
            // The other failure leaves the code invalid but open to being made valid by stating
            // who instituted the treatment, so it is shown as valid.
            Assert.True(adultsOnly.CanBeMadeValidWithInstituertAv);
            Assert.True(adultsOnly.ShowAsValid);
        }

        [Fact]
        public void A_code_carried_over_from_an_old_prescription_that_is_not_offered_is_never_valid()
        {
            // Built from a bare CV instead of a Refusjonskode, with the tooltip passed in.
            var carried = new RefusjonskodeViewer(new CV { V = "-72", S = Icpc, DN = "Smertetilstand" }, "Invalid reimbursement code");

            // Setting Valid to true has no effect on such a viewer.
            carried.Valid = true;

            Assert.False(carried.Valid);
            Assert.False(carried.ShowAsValid);
            Assert.Equal("Invalid reimbursement code", carried.ToolTip);
            // The display name is the value and the DN joined by a space.
            Assert.Equal("-72 Smertetilstand", carried.DisplayName);
        }
    }
}
