/*
 * Saves a medication review with stub services and checks that the review carries the current
 * user's id and no M251 document. The clock answers Today and Now with one fixed moment, and the
 * context knows only the user. Initialize runs before SaveReview, and the assertions read the
 * Review that SaveReview leaves on the screen.
 */
using System;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.Model.HtmlPreview;
using FM.Client.ViewModel;
using FM.Common.DataModel;
using FM.Common.Framework;
using Xunit;

namespace FM.Tests.Client
{
    /// <summary>
    /// Saving a medication review (S98) for a patient who has no multidose message.
    /// </summary>
    public class S98MedicationReviewSaveTests
    {
        [Fact]
        public void A_review_is_saved_without_a_multidose_message()
        {
            var user = new User { Id = Guid.NewGuid() };
            var clock = Service.For<IClock>(call => call.MethodName == "get_Today" || call.MethodName == "get_Now" ? (object)new DateTime(2024, 3, 1) : Service.Default(call));
            var screen = new S98MedicationReviewViewModel(Service.For<IViewNavigator>(Service.Default), clock, Service.For<IMessageRequestService>(Service.Default), Service.For<IMultidoseToHtmlTransformer>(Service.Default))
            {
                PatientId = Guid.NewGuid()
            };
            // Only get_User is answered, so the patient has no multidose message to attach.
            screen.Context = Service.For<IContext>(call => call.MethodName == "get_User" ? user : Service.Default(call));
            screen.Initialize();

            screen.SaveReview();

            Assert.Equal(user.Id, screen.Review.UserId);
            // With no multidose message, the review is stored without a document.
            Assert.Null(screen.Review.M251Document);
        }
    }
}
