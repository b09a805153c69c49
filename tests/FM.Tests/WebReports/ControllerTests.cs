/*
 * Tests two controllers called directly without a web host, with every dependency the test does
 * not need passed as null.
 */
using System;
using System.IO;
using System.Web.Mvc;
using FM.WebReports.Controllers;
using FM.WebReports.FmDataAccess;
using FM.WebReports.Models;
using Xunit;

namespace FM.Tests.WebReports
{
    public class ControllerTests : IDisposable
    {
        readonly string file = Path.Combine(Path.GetTempPath(), "allowed-" + Guid.NewGuid() + ".xml");

        public void Dispose()
        {
            File.Delete(file);
        }

        [Fact]
        public void CreateReport_WithValidParameters_RedirectsToTheReportWithThem()
        {
            // All eight dependencies are null, so a CreateReport with valid parameters uses none
            // of them.
            var controller = new HomeController(null, null, null, null, null, null, null, null);
            var parameters = new HReportParameters { InstitutionHerId = "42", SelectedWardName = "W", DateFrom = new DateTime(2020, 1, 1), DateTo = new DateTime(2020, 1, 31) };

            // The redirect goes to HReseptReport and carries the parameter values as route values.
            var result = Assert.IsType<RedirectToRouteResult>(controller.CreateReport(parameters));

            Assert.Equal("HReseptReport", result.RouteValues["action"]);
            Assert.Equal("42", result.RouteValues["InstitutionHerId"]);
            Assert.Equal(new DateTime(2020, 1, 31), result.RouteValues["DateTo"]);
        }

        [Fact]
        public void AllowedItems_WithNothingAllowed_ShowsAnEmptyListWithoutLookingUpNames()
        {
            // With an empty file there is nothing to name, so the null lookup services are never
            // reached.
            var controller = new AllowedItemsController(new AllowedMedicationRepository(file), null, null, null, null);

            var model = Assert.IsType<AllowedMedicationsModel>(Assert.IsType<ViewResult>(controller.Index()).Model);

            Assert.Empty(model.AllowedListWithNames);
        }
    }
}
