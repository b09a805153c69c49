/*
 * Checks the structured dosing dialog against its real WeeklyDosingGenerator, with stub services
 * in place of the navigator and the web browser. Each test builds the dialog, loads periods
 * through InitializeDosing, and then reads the calendar weeks or calls Ok or Cancel. The recorded
 * navigator Close calls show whether Ok closed the dialog. The last test builds the prescription
 * screen by reflection, so that EditStructuredDosing can run against a stub presenter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using FM.Client.Framework;
using FM.Client.View.Presenters;
using FM.Client.ViewModel;
using FM.Client.ViewModel.HelperClasses.Common;
using FM.Client.ViewModel.HelperClasses.StructuredDosing;
using VALMEBEX.Client.ViewModel;
using VALMEBEX.Client.ViewModel.HelperClasses.StructuredDosing;
using Xunit;

namespace FM.Tests.Client
{
    /// <summary>
    /// The advanced structured dosing dialog (S78): its periods shown week by week, and what Ok
    /// and Cancel hand back to the prescription.
    /// </summary>
    public class AdvancedStructuredDosingTests
    {
        private readonly List<string> navigatorCalls = new List<string>();

        private S78AdvancedStructuredDosingViewModel Dialog()
        {
            var navigator = Service.For<IViewNavigator>(call =>
            {
                // Only Close is recorded, so an empty list after Ok means the dialog stayed open.
                if (call.MethodName == "Close") navigatorCalls.Add(call.MethodName);
                return null;
            });
            return new S78AdvancedStructuredDosingViewModel(navigator, new WeeklyDosingGenerator(), Service.For<IStartWebBrowser>(call => null));
        }

        /// <summary>
        /// Builds a period dosed every day (DaysBetween 1); a dose goes into the first slot of the
        /// new FixedTimeDosing at 08:00, and with no dose that slot is left as constructed.
        /// </summary>
        private static StructuredDosage Period(DateTime firstDay, DateTime? lastDay, double? dose)
        {
            var dosing = new FixedTimeDosing();
            if (dose.HasValue)
            {
                dosing.Doses.First().TimeAsString = "08:00";
                dosing.Doses.First().Dose = dose;
            }
            return new StructuredDosage
            {
                FirstDay = firstDay,
                LastDay = lastDay,
                Dosing = dosing,
                TreatmentDayPattern = new TreatmentDaysInterval { DaysBetween = 1 }
            };
        }

        [Fact]
        public void The_calendar_runs_from_the_first_period_to_the_last_and_finds_the_week_of_the_chosen_period()
        {
            var dialog = Dialog();
            var first = Period(new DateTime(2024, 3, 4), new DateTime(2024, 3, 10), 1);
            var second = Period(new DateTime(2024, 3, 18), new DateTime(2024, 3, 31), 2);

            // Loading the periods also links them to each other, as the next two asserts check.
            dialog.InitializeDosing(new List<StructuredDosage> { first, second }, false, null, null, null);

            Assert.Same(first, second.PreviousDose);
            Assert.Same(second, first.NextDose);
            // The week between the two periods has no dose but is still listed, so the calendar
            // has four week starts, seven days apart, beginning at the first period's first day.
            Assert.Equal(new[] { new DateTime(2024, 3, 4), new DateTime(2024, 3, 11), new DateTime(2024, 3, 18), new DateTime(2024, 3, 25) },
                dialog.WeeklyDosings.Select(w => w.WeekBeginDate));

            dialog.SelectedDosage = second;
            // Weeks count from 1: the second period starts in the third listed week.
            Assert.Equal(3, dialog.GetCurrentSelectedWeekNumber());
        }

        [Fact]
        public void Ok_drops_an_empty_last_period_and_waits_while_a_period_has_no_dose()
        {
            var dialog = Dialog();
            var first = Period(new DateTime(2024, 3, 4), null, null);
            dialog.InitializeDosing(new List<StructuredDosage> { first }, true, null, null, null);
            // Appends an empty second period after the open-ended first one.
            dialog.AddDosage();

            // The first period still has no dose, so Ok must not close.
            dialog.Ok();
            Assert.Empty(navigatorCalls);

            // Borrows a dosing with dose 1 from a fresh period rather than editing the dose slots
            // in place.
            first.Dosing = Period(new DateTime(2024, 3, 4), null, 1).Dosing;
            dialog.Ok();

            Assert.Equal(new[] { "Close" }, navigatorCalls);
            // The empty trailing period is dropped, and the kept period's link to it is cleared.
            Assert.Same(first, dialog.Dosages.Single());
            Assert.Null(first.NextDose);
        }

        [Fact]
        public void Cancel_hands_back_no_dosing()
        {
            var dialog = Dialog();
            // With no periods given, the dialog starts one period on today.
            dialog.InitializeDosing(null, false, null, null, null);
            Assert.Equal(DateTime.Today, dialog.Dosages.Single().FirstDay);

            dialog.Cancel();

            Assert.Null(dialog.Dosages);
        }

        [Fact]
        public void Cancelling_the_dialog_from_the_prescription_leaves_its_calculations_unblocked()
        {
            // Mono cannot run the prescription screen's constructor (it asks WPF for design mode),
            // so the screen is built without it and given just the dialog.
            var prescription = (S15MedicationPrescriptionViewModel)FormatterServices.GetUninitializedObject(typeof(S15MedicationPrescriptionViewModel));
            var type = typeof(S15MedicationPrescriptionViewModel);
            // The private editor field gets a stub presenter, since the constructor that would set
            // it is skipped.
            type.GetField("structuredDoseEditor", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(prescription, Service.For<IS78AdvancedStructuredDosingPresenter>(Service.Default));

            prescription.EditStructuredDosing();

            // The private blockCalculations flag must be false once the edit returns.
            Assert.False((bool)type.GetField("blockCalculations", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(prescription));
        }
    }
}
