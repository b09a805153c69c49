/*
 * Loads a patient into the patient information dialog through stubbed services and checks that no
 * UpdatePloInfo call reaches the patient service. One test uses a PLO-managed patient, the other a
 * patient with another contract. Load wires the patient service so that
 * GetPatientWithVibItemDeletedStatus calls its callback at once with the prepared patient. The
 * context reports that same patient, a user and an institution. The ploUpdates list, filled by the
 * stub, is the only state the tests read.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.View.Presenters;
using FM.Client.ViewModel;
using FM.Client.ViewModel.HelperClasses;
using FM.Common.DataModel;
using FM.Common.Framework;
using Xunit;
using Patient = FM.Common.DataModel.MsgHead.V2006_05_24.Patient;

namespace FM.Tests.Client
{
    /// <summary>
    /// The patient information dialog (S26): loading a patient shows its stored PLO info without
    /// writing it back.
    /// </summary>
    public class S26PatientInformationPloLoadTests
    {
        /// <summary>
        /// Holds the name of each UpdatePloInfo call the patient service receives. xUnit creates a
        /// new class instance for each fact, so every test starts with an empty list.
        /// </summary>
        private readonly List<string> ploUpdates = new List<string>();

        private void Load(PloInfo ploInfo)
        {
            var patient = new PatientItem { Id = Guid.NewGuid(), Patient = new Patient(), PloInfo = ploInfo };
            var patientService = Service.For<IPatientService>(call =>
            {
                // Runs the callback in the second argument synchronously with a successful result
                // holding the patient and false, so the answer arrives within the call itself.
                if (call.MethodName == "GetPatientWithVibItemDeletedStatus")
                {
                    ((Action<IResult<Tuple<PatientItem, bool>>>)call.Args[1])(new Result<Tuple<PatientItem, bool>> { Successful = true, Value = Tuple.Create(patient, false) });
                }
                if (call.MethodName == "UpdatePloInfo")
                {
                    ploUpdates.Add(call.MethodName);
                }
                // Every call, including the two handled above, ends by returning the default value
                // of its return type.
                return Service.Default(call);
            });
            // Every other dependency answers each call with the default of its return type.
            var dialog = new S26UpdatePatientInformationViewModel(Service.For<IViewNavigator>(Service.Default), Service.For<IUserService>(Service.Default), Service.For<IS17SearchInHerPresenter>(Service.Default),
                patientService, Service.For<IClock>(Service.Default), Service.For<IConfigurationService>(Service.Default), Service.For<IMessageBoxPresenter>(Service.Default),
                Service.For<IRegisterMultidoseDoctor>(Service.Default), Service.For<ICheckUserPrivilege>(Service.Default), Service.For<IViewAndModelProvider>(Service.Default));
            dialog.AutomaticPatientConsent = Service.For<IRegisterDeliveryForM8>(Service.Default);
            var user = new User();
            var institution = new Institution();
            // The context stub matches property getters by their compiled names, such as
            // get_Patient. Any other member falls back to the default value. Context is assigned
            // last, after every service is in place.
            dialog.Context = Service.For<IContext>(call =>
            {
                switch (call.MethodName)
                {
                    case "get_IsInPatientContext": return true;
                    case "get_Patient": return patient;
                    case "get_User": return user;
                    case "get_ResponsibleInstitution": return institution;
                    default: return Service.Default(call);
                }
            });
        }

        [Fact]
        public void Loading_a_plo_managed_patient_sends_nothing_to_the_server()
        {
            Load(new PloInfo { Id = Guid.NewGuid(), PloManaged = true });

            Assert.Empty(ploUpdates);
        }

        [Fact]
        public void Loading_a_patient_with_another_plo_contract_sends_nothing_to_the_server()
        {
            Load(new PloInfo { Id = Guid.NewGuid(), WithAnotherContract = true });

            Assert.Empty(ploUpdates);
        }
    }
}
