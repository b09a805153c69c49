/*
 * Checks that unticking the active-only box on the user administration screen fetches the users
 * again without the active filter. The admin service stub reports twelve users and logs each
 * GetUsers call's first two arguments. The test then expects exactly two fetches: one with
 * active-only true before the change and one with false after it, both with a null second
 * argument.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.ViewModel;
using FM.Common.DataModel;
using FM.Common.Framework;
using Xunit;

namespace FM.Tests.Client
{
    /// <summary>
    /// The user administration (S57) with few enough users to list them all at once: the
    /// active-only box filters the list.
    /// </summary>
    public class S57EditUsersActiveFilterTests
    {
        [Fact]
        public void Unticking_active_only_lists_the_inactive_users_as_well()
        {
            var fetched = new List<Tuple<bool, string>>();
            var admin = Service.For<IGenericAdminService>(call =>
            {
                switch (call.MethodName)
                {
                    case "GetUserCount":
                        return 12;
                    case "GetUsers":
                        // Stores the active-only flag and the string argument as a pair, so the
                        // order and values of the fetches can be compared afterwards.
                        fetched.Add(Tuple.Create((bool)call.Args[0], (string)call.Args[1]));
                        return new List<UserListItem>();
                }
                return Service.Default(call);
            });
            var screen = new S57EditUsersViewModel(Service.For<IViewNavigator>(Service.Default), admin, Service.For<IMessageBoxPresenter>(Service.Default), Service.For<ICheckUserRoles>(Service.Default))
            {
                EditUserInformation = Service.For<IEditUserInformation>(Service.Default)
            };
            screen.Context = Service.For<IContext>(Service.Default);

            // Only the property is set; no refresh or search method is called, so the second fetch
            // comes from this assignment.
            screen.ShowOnlyActiveUsers = false;

            // Exactly two fetches in this order: true from before the property change, then false.
            Assert.Equal(new[] { Tuple.Create(true, (string)null), Tuple.Create(false, (string)null) }, fetched);
        }
    }
}
