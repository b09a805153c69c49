/*
 * Checks how the S42 and S07 history view models react when their Context property is replaced.
 * Each fake context reports a patient, and it records its name in a shared list when a
 * PropertyChanged handler is removed from it. The assertions read that list to see which contexts
 * the screen stopped listening to, and they read IsViewBusy to see that opening a patient settles.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.Model.HtmlPreview;
using FM.Client.Model.Printing;
using FM.Client.ViewModel;
using FM.Common.DataModel;
using Xunit;

namespace FM.Tests.Client
{
    /// <summary>
    /// The medication review history (S42) and the multidose history (S07) follow the patient
    /// context they are given: they listen to the current context only, and leaving the patient is
    /// not an error.
    /// </summary>
    public class HistoryViewModelContextTests
    {
        /// <summary>
        /// The fake contexts fill this list in the order their handlers are removed. xUnit creates
        /// a new instance of the test class for each test, so every test starts with the list
        /// empty.
        /// </summary>
        private readonly List<string> detachedFrom = new List<string>();

        private IContext PatientContext(string name)
        {
            // A fresh Guid for each context, so two contexts never present the same patient.
            var patient = new PatientItem { Id = Guid.NewGuid() };
            return Service.For<IContext>(call =>
            {
                // Property getters and event removals reach this handler under their get_ and
                // remove_ method names.
                switch (call.MethodName)
                {
                    case "get_IsInPatientContext":
                        return true;
                    case "get_Patient":
                        return patient;
                    // Only removals are recorded. Subscribing falls through to the default answer,
                    // so a context that was never detached leaves no entry.
                    case "remove_PropertyChanged":
                        detachedFrom.Add(name);
                        return null;
                }
                return Service.Default(call);
            });
        }

        private static S07MultidoseHistoryViewModel S07Screen()
        {
            return new S07MultidoseHistoryViewModel(Service.For<ILibHistoryService>(Service.Default), Service.For<IMultidoseToHtmlTransformer>(Service.Default), Service.For<IPrintVib>(Service.Default));
        }

        private static S42MedicationReviewHistoryViewModel S42Screen()
        {
            return new S42MedicationReviewHistoryViewModel(Service.For<IMedicationReviewService>(Service.Default), Service.For<IMultidoseToHtmlTransformer>(Service.Default), Service.For<IUserService>(Service.Default));
        }

        [Fact]
        public void Moving_to_another_patient_stops_listening_to_the_first_patients_context()
        {
            var screen = S42Screen();
            screen.Context = PatientContext("first");

            screen.Context = PatientContext("second");

            // Exactly one entry: the first context is detached once, and the second, still
            // current, is not.
            Assert.Equal(new[] { "first" }, detachedFrom);
        }

        [Fact]
        public void Leaving_the_patient_for_no_context_is_not_an_error()
        {
            var screen = S42Screen();
            screen.Context = PatientContext("first");

            // The previous context must still be detached when no new context is given.
            screen.Context = null;

            Assert.Equal(new[] { "first" }, detachedFrom);
        }

        [Fact]
        public void Opening_a_patient_does_not_leave_the_view_busy()
        {
            var screen = S42Screen();

            screen.Context = PatientContext("first");

            Assert.False(screen.IsViewBusy);
        }

        [Fact]
        public void S07_opening_a_patient_does_not_leave_the_view_busy()
        {
            var screen = S07Screen();

            screen.Context = PatientContext("first");

            Assert.False(screen.IsViewBusy);
        }

        [Fact]
        public void S07_leaving_the_patient_stops_listening_to_its_context_and_is_not_an_error()
        {
            var screen = S07Screen();
            screen.Context = PatientContext("first");

            screen.Context = null;

            Assert.Equal(new[] { "first" }, detachedFrom);
        }
    }
}
