/*
 * Prints a historic anticoagulant journal and checks the arguments that reach PrintAkJournal. The
 * journal id comes first, the printing user's id second, and the sixth position is null. The
 * journal service returns one journal only for the one-argument GetAllAkVibWithJournalForPatient
 * overload. The privilege stub says the user name must be printed. The date interval presenter
 * answers every call with the journal's own start and end.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.Model.Printing;
using FM.Client.View.Presenters;
using FM.Client.ViewModel;
using FM.Common.DataModel;
using FM.Common.Framework;
using VALMEBEX.Common.DataModel;
using Xunit;

namespace FM.Tests.Client
{
    /// <summary>
    /// Printing a historic AK journal (S92) for a user whose printouts must carry the user's name.
    /// </summary>
    public class S92AkJournalPrintTests
    {
        [Fact]
        public void The_printing_users_id_goes_with_the_journal_and_no_patient_filter_is_sent()
        {
            var user = new User { Id = Guid.NewGuid() };
            var journal = new AntiCoagulantJournal { Id = Guid.NewGuid(), StartDate = new DateTime(2024, 1, 1), EndDate = new DateTime(2024, 2, 1) };
            // ArgCount selects the one-argument overload; any other overload or method gets the
            // default value.
            var journals = Service.For<IAkJournalService>(call => call.MethodName == "GetAllAkVibWithJournalForPatient" && call.ArgCount == 1 ? new List<AntiCoagulantJournal> { journal } : Service.Default(call));
            var privileges = Service.For<ICheckUserPrivilege>(call => call.MethodName == "ShouldPrintUsernameWhenPrintingAk" ? (object)true : Service.Default(call));
            object[] printed = null;
            var printVib = Service.For<IPrintVib>(call =>
            {
                if (call.MethodName == "PrintAkJournal")
                {
                    // Keeps the full argument array of the PrintAkJournal call for the position
                    // checks below.
                    printed = call.Args;
                }
                return Service.Default(call);
            });
            var interval = Service.For<IS93SelectDateIntervalPresenter>(call => new SelectedDateInterval(false, new DateTime(2024, 1, 1), new DateTime(2024, 2, 1)));
            var screen = new S92AkJournalHistoricViewModel(Service.For<IViewNavigator>(Service.Default), journals, privileges, printVib, interval, Service.For<IClock>(Service.Default));
            var patient = new PatientItem { Id = Guid.NewGuid() };
            screen.Context = Service.For<IContext>(call => call.MethodName == "get_User" ? user : call.MethodName == "get_Patient" ? (object)patient : Service.Default(call));
            // Journals is filled here, so Journals[0] is the single journal the stub returns.
            screen.InitializeJournal();

            screen.Journals[0].PrintCommand.Execute(screen.Journals[0]);

            Assert.Equal(journal.Id, printed[0]);
            Assert.Equal(user.Id, printed[1]);
            // Position five is the patient filter and stays null.
            Assert.Null(printed[5]);
        }
    }
}
