/*
 * Drives the S66 view model with stub services from Service.For. The patient service hands back
 * three monthly confirmations out of order, and the print service records each call's arguments. A
 * dialog is built, given a context whose only answer is the patient, then loaded with an optional
 * preselected confirmation before Print is called. The tests read argument 1 of the recorded print
 * call as the start timestamp and argument 2 as the end timestamp.
 */
using System;
using System.Collections.Generic;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.Model.Printing;
using FM.Common.DataModel;
using VALMEBEX.Client.ViewModel;
using Xunit;

namespace FM.Tests.Client
{
    /// <summary>
    /// Printing the LIB status from the LIB history (S66): at a VIB confirmation, or from a start date
    /// (by default the confirmation before) to one.
    /// </summary>
    public class VibReportPrintDialogTests
    {
        /// <summary>
        /// Every confirmation carries this id, and the PatientItem handed to the context has it
        /// too.
        /// </summary>
        private readonly Guid patientId = Guid.NewGuid();
        /// <summary>
        /// Holds one argument array for each IPrintVib call; it stays empty when nothing is
        /// printed.
        /// </summary>
        private readonly List<object[]> prints = new List<object[]>();
        private readonly VibConfirmation march;
        private readonly VibConfirmation april;
        private readonly VibConfirmation may;

        public VibReportPrintDialogTests()
        {
            // The confirmations are a month apart, so "the one before" any of them is clear.
            march = Confirmation(new DateTime(2024, 3, 1, 10, 0, 0));
            april = Confirmation(new DateTime(2024, 4, 1, 10, 0, 0));
            may = Confirmation(new DateTime(2024, 5, 1, 10, 0, 0));
        }

        private VibConfirmation Confirmation(DateTime at)
        {
            // Only the timestamp differs in a way the tests use; the other ids are new on each
            // call.
            return new VibConfirmation(Guid.NewGuid(), VibConfirmation.VibConfirmationType.Admission, Guid.NewGuid(), "Lege", patientId, at, null, null, null);
        }

        /// <summary>
        /// inPeriod chooses a period or a single time point; selected is the confirmation id to
        /// preselect, or null for none.
        /// </summary>
        private S66PrintOrCopyVibReportsViewModel Dialog(bool inPeriod, Guid? selected)
        {
            // The list is deliberately out of date order, so the dialog's own sorting is tested.
            var patients = Service.For<IPatientService>(call => new List<VibConfirmation> { april, may, march });
            var printVib = Service.For<IPrintVib>(call =>
            {
                prints.Add(call.Args);
                return null;
            });
            var dialog = new S66PrintOrCopyVibReportsViewModel(Service.For<IViewNavigator>(call => null), patients, printVib, Service.For<ICopyToClipboard>(call => null))
            {
                PrintOrCopyInPeriod = inPeriod
            };
            var patient = new PatientItem { Id = patientId };
            // Only the Patient getter is answered; every other member of the context returns null.
            dialog.Context = Service.For<IContext>(call => call.MethodName == "get_Patient" ? patient : null);
            dialog.LoadConfirmations(selected);
            return dialog;
        }

        [Fact]
        public void A_period_runs_from_the_confirmation_before_the_chosen_one()
        {
            var dialog = Dialog(true, april.Id);

            dialog.Print();

            // The confirmations are listed newest first.
            Assert.Equal(new[] { may, april, march }, dialog.Confirmations);
            var print = Assert.Single(prints);
            // April is chosen, so the start is March, the confirmation before it.
            Assert.Equal(march.ConfirmationTimestamp, print[1]);
            Assert.Equal(april.ConfirmationTimestamp, print[2]);
        }

        [Fact]
        public void At_a_timepoint_the_newest_confirmation_is_printed_when_none_is_chosen()
        {
            var dialog = Dialog(false, null);

            dialog.Print();

            var print = Assert.Single(prints);
            // At a time point there is no start, and with nothing chosen the end is May, the
            // newest.
            Assert.Null(print[1]);
            Assert.Equal(may.ConfirmationTimestamp, print[2]);
        }

        [Fact]
        public void A_period_ending_before_it_starts_is_not_printed()
        {
            var dialog = Dialog(true, april.Id);
            // The start, May, now lies after the end, April, so printing is refused with an error
            // and no call.
            dialog.StartDate = may.ConfirmationTimestamp;

            dialog.Print();

            Assert.False(dialog.CanPrint);
            Assert.NotNull(dialog.ErrorMessage);
            Assert.Empty(prints);
        }
    }
}
