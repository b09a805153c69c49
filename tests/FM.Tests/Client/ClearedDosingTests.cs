/*
 * Builds the simple structured dosing view model (C11) from a fixed clock and a dosage converter
 * whose answers depend on the method called, then fills in a dose text. It runs the clear command
 * and checks that the rows, the schedule and the text are all empty.
 */
using System;
using System.Collections.Generic;
using FM.Client.Model;
using FM.Client.ViewModel;
using FM.Client.ViewModel.HelperClasses.StructuredDosing;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework;
using Xunit;

namespace FM.Tests.Client
{
    /// <summary>
    /// The clear button of the simple structured dosing table (C11): the rows, the schedule built
    /// from them and its short dose text all go.
    /// </summary>
    public class ClearedDosingTests
    {
        /// <summary>
        /// Now is fixed at 10:00 on 1 March 2024, so any date the view model derives is the same on
        /// every run.
        /// </summary>
        private class FixedClock : IClock
        {
            public DateTime Now => new DateTime(2024, 3, 1, 10, 0, 0);
            public DateTime Today => Now.Date;
        }

        [Fact]
        public void The_clear_button_drops_the_schedule_and_its_text()
        {
            var tablet = new CodedValue { V = "1", DN = "tablett" };
            // ConvertToSimpleDosing returns one row of one tablet in the morning. The two-argument
            // Convert returns tablet dosing with an empty list of dosing elements. Every other
            // call gets null.
            var converter = Service.For<IStructuredDosageConverter>(call =>
                call.MethodName == "ConvertToSimpleDosing" ? new List<SimpleStructuredDose> { new SimpleStructuredDose(null, tablet) { Morning = 1 } }
                : call.MethodName == "Convert" && call.ArgCount == 2 ? new AdvancedStructuredDosingInfo { DoseUnit = tablet, DoseringsXml = new List<System.Xml.Linq.XElement>() }
                : null);
            var dosing = new C11SimpleStructuredDosingViewModel(null, new FixedClock(), converter, null, Service.For<IMedicationService>(call => null));
            dosing.Initialize(null, false, "ID_1", tablet);
            // Dssn is set after Initialize, so the clear must also empty text that was set
            // directly.
            dosing.Dssn = "1 tablett morgen";

            dosing.ClearStructuredDosingClicked.Execute(null);

            Assert.True(dosing.IsEmpty);
            Assert.Null(dosing.StructuredDosing);
            Assert.Equal(string.Empty, dosing.Dssn);
        }
    }
}
