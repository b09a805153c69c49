/*
 * Builds a ContextBuilder whose services each answer with an empty value, apart from the
 * configuration service. That service returns a chosen flag for
 * HandlingWarningsIsRequiredBeforeSendingPll. The test then checks that a context built for a
 * signed-in user carries that flag.
 */
using System;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using FM.Client;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Common.ClientServerApi;
using FM.Common.ClientServerApi.Admin;
using FM.Common.DataModel;
using FM.Common.Framework;
using Xunit;

namespace FM.Tests.Client
{
    /// <summary>
    /// The contexts the client works in carry the system's rule that medication warnings must be
    /// handled before the PLL is sent (the S50 warnings read it from the context).
    /// </summary>
    public class ContextSettingsTests
    {
        /// <summary>
        /// Answers any service call with the default of its return type: zero or false for value
        /// types, and null for reference types and void. The cast assumes call.MethodBase is a
        /// MethodInfo.
        /// </summary>
        private static object Default(IMethodCallMessage call)
        {
            var type = ((MethodInfo)call.MethodBase).ReturnType;
            return type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
        }

        private static ContextBuilder Builder(bool handlingRequired)
        {
            // Only HandlingWarningsIsRequiredBeforeSendingPll returns the handlingRequired
            // argument; every other configuration call falls back to Default.
            var configuration = Service.For<IConfigurationService>(call =>
                call.MethodName == "HandlingWarningsIsRequiredBeforeSendingPll" ? handlingRequired : Default(call));
            return new ContextBuilder(Service.For<IWcfGenericAdminService>(Default), Service.For<IPatientService>(Default), configuration,
                Service.For<IClearTheClipboard>(Default), Service.For<IClock>(Default), Service.For<IOrganizationHierachyService>(Default),
                Service.For<ICheckUserPrivilege>(Default), Service.For<ICheckUserRoles>(Default), Service.For<IMedicationReviewService>(Default),
                Service.For<IPatientDischargeService>(Default));
        }

        private static AuthenticatedUserInformation SignedIn() => new AuthenticatedUserInformation { User = new User(), Created = new DateTime(2024, 3, 1) };

        [Fact]
        public void A_users_context_carries_the_systems_rule_for_handling_warnings_before_sending_the_PLL()
        {
            // Passing true to the builder and reading true back shows the value comes from the
            // configuration service, not from a default, since the default for bool is false.
            var context = Builder(true).ForUser(SignedIn(), null, null, null, null);

            Assert.True(context.HandlingWarningsIsRequiredBeforeSendingPll);
        }
    }
}
