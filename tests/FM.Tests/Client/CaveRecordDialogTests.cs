/*
 * Dialog() builds the S49 dialog on services made by Service.For from lambdas: the cave service
 * logs each call's arguments, and the record register hands out one fixed edited record, so a test
 * can tell a saved record from one only handed back.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.ViewModel;
using FM.Common.DataModel;
using Xunit;
using IMessage = System.Runtime.Remoting.Messaging.IMessage;

namespace FM.Tests.Client
{
    /// <summary>
    /// The CAVE record dialog (S49): outside samstemming the edited record is saved for the
    /// patient; in samstemming it is only handed back, after the caller's adjustments.
    /// </summary>
    public class CaveRecordDialogTests
    {
        private readonly List<object[]> saves = new List<object[]>();
        private readonly CaveInfo edited = new CaveInfo();
        private readonly PatientItem patient = new PatientItem { Id = Guid.NewGuid() };

        private S49EditCaveRecordViewModel Dialog()
        {
            // The seventh argument of every call is taken as the result callback and answered at
            // once with success and the test patient, so the dialog has its result before Save
            // returns.
            var caveService = Service.For<ICaveService>(call =>
            {
                saves.Add(call.Args);
                var callback = (Action<IResult<PatientItem>>)call.Args[6];
                callback(new Result<PatientItem> { Successful = true, Value = patient });
                return null;
            });
            var dialog = new S49EditCaveRecordViewModel(Service.For<IViewNavigator>(call => null), caveService, Service.For<IMessageBoxPresenter>(call => null));
            var currentPatient = patient;
            dialog.Context = Service.For<IContext>(call => call.MethodName == "get_Patient" ? currentPatient : null);
            // The tests check for this shared instance, not the one given to Init, in what is
            // saved or handed back.
            dialog.RegisterEditCave = Service.For<IRegisterAndEditCaveRecords>(call => call.MethodName == "GetCaveRecord" ? edited : (object)null);
            return dialog;
        }

        [Fact]
        public void A_registered_record_is_saved_for_the_patient()
        {
            var dialog = Dialog();
            // Unlike the samstemming test, the third argument is false and no adjustment is
            // passed.
            dialog.Init(new CaveInfo(), true, false, false);

            dialog.Save();

            // The single recorded call carries the record from GetCaveRecord, the context
            // patient's Id and true as its first three arguments.
            var save = Assert.Single(saves);
            Assert.Same(edited, save[0]);
            Assert.Equal(patient.Id, save[1]);
            Assert.Equal(true, save[2]);
            Assert.True(dialog.WasSaved);
        }

        [Fact]
        public void In_samstemming_the_record_is_handed_back_after_the_callers_adjustment()
        {
            var dialog = Dialog();
            var registered = new DateTime(2024, 3, 15);
            dialog.Init(new CaveInfo(), true, true, false, record => record.RegistrationDate = registered);

            dialog.Save();

            // Only EditedCaveRecord carries the record out, and the adjustment given to Init has
            // already been applied to it.
            Assert.Empty(saves);
            Assert.Same(edited, dialog.EditedCaveRecord);
            Assert.Equal(registered, edited.RegistrationDate);
            Assert.True(dialog.WasSaved);
        }
    }
}
