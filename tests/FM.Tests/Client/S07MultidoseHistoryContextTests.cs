using System;
using System.Collections.Generic;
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
    /// The multidose history (S07) follows the patient context it is given.
    /// </summary>
    public class S07MultidoseHistoryContextTests
    {
        private readonly List<string> detachedFrom = new List<string>();

        private IContext PatientContext(string name)
        {
            var patient = new PatientItem { Id = Guid.NewGuid() };
            return Service.For<IContext>(call =>
            {
                switch (call.MethodName)
                {
                    case "get_IsInPatientContext":
                        return true;
                    case "get_Patient":
                        return patient;
                    case "remove_PropertyChanged":
                        detachedFrom.Add(name);
                        return null;
                }
                return Service.Default(call);
            });
        }

        private static S07MultidoseHistoryViewModel Screen()
        {
            return new S07MultidoseHistoryViewModel(Service.For<ILibHistoryService>(Service.Default), Service.For<IMultidoseToHtmlTransformer>(Service.Default), Service.For<IPrintVib>(Service.Default));
        }

        [Fact]
        public void Opening_a_patient_does_not_leave_the_view_busy()
        {
            var screen = Screen();

            screen.Context = PatientContext("first");

            Assert.False(screen.IsViewBusy);
        }

        [Fact]
        public void Leaving_the_patient_stops_listening_to_its_context_and_is_not_an_error()
        {
            var screen = Screen();
            screen.Context = PatientContext("first");

            screen.Context = null;

            Assert.Equal(new[] { "first" }, detachedFrom);
        }
    }
}
