/*
 * Checks that the inbox report list enables its view report button once a row is selected, and
 * disables it again when the selection is set to null. The clock stub fixes Today, and every other
 * service answers with default values.
 */
using System;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.View.Presenters;
using FM.Client.ViewModel;
using FM.Common.Framework;
using FM.Common.ClientServerApi.DynamicReports;
using Xunit;

namespace FM.Tests.Client
{
    /// <summary>
    /// The inbox's list of generated reports (S73): the view report button follows the selection.
    /// </summary>
    public class S73InboxReportListButtonTests
    {
        [Fact]
        public void The_view_report_button_is_disabled_again_when_the_selection_is_cleared()
        {
            var clock = Service.For<IClock>(call => call.MethodName == "get_Today" ? (object)new DateTime(2024, 3, 1) : Service.Default(call));
            var list = new S73InboxReportListViewModel(clock, Service.For<IS17SearchInHerPresenter>(Service.Default), Service.For<IDynamicReportsService>(Service.Default),
                Service.For<IViewAndModelProvider>(Service.Default), Service.For<IUserService>(Service.Default));
            // A row built from a report with only an id and a title is enough to turn the button
            // on.
            list.SelectedRow = new ReportSearchInfo(new ReportInfo { ReportId = Guid.NewGuid(), ReportTitle = "Utleveringer" });
            Assert.True(list.VisRapportButtonIsEnabled);

            // Clearing goes through the same SelectedRow setter, so the button state must be
            // worked out again for null too.
            list.SelectedRow = null;

            Assert.False(list.VisRapportButtonIsEnabled);
        }
    }
}
