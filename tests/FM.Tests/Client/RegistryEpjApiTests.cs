/*
 * Checks EpjApi.LesCave with RealProxy fakes standing in for the service locator, the institution
 * cache, the scoped user context and the server contract. While the call runs, a request scope
 * must be current. The scoped user context gets the login's user name and password first, then the
 * institution found by the login's HerId. The server receives the request as an XElement, and its
 * untyped answer comes back as a typed reply. Once the call returns, no request scope remains
 * current.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Xml.Linq;
using FM.Client;
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.Model.EpjApi;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.EpjApi;
using FM.Common.Framework;
using Xunit;
using IMessage = System.Runtime.Remoting.Messaging.IMessage;
using IInstitutionCache = FM.Common.DataModel.EpjApi.IInstitutionCache;

namespace FM.Tests.Client
{
    /// <summary>
    /// The client's side of the EPJ API (the EpjApi the registry joins): a lookup goes to the
    /// application server signed with the calling EPJ user's credentials and institution, and its
    /// answer comes back typed. (Its Start*/Lukk calls drive the main window: WPF, not run here.)
    /// </summary>
    public class RegistryEpjApiTests
    {
        /// <summary>
        /// Logs each call with its arguments and answers it with the handler registered for the
        /// method's name.
        /// </summary>
        private class Fake<T> : RealProxy where T : class
        {
            public readonly List<Tuple<string, object[]>> Calls = new List<Tuple<string, object[]>>();
            private readonly Dictionary<string, Func<object[], object>> handlers = new Dictionary<string, Func<object[], object>>();

            public Fake() : base(typeof(T)) { }

            public T Object => (T)GetTransparentProxy();

            public Fake<T> On(string method, Func<object[], object> handler) { handlers[method] = handler; return this; }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                Calls.Add(Tuple.Create(call.MethodName, call.Args));
                handlers.TryGetValue(call.MethodName, out var handler);
                // A method with no registered handler returns null.
                return new ReturnMessage(handler?.Invoke(call.Args), null, 0, call.LogicalCallContext, call);
            }
        }

        private static EpjApi Api(IServiceLocator locator, IInstitutionCache institutions)
        {
            // Every other dependency is passed as null; only the locator and the institution cache
            // get fakes.
            return new EpjApi(locator, null, null, null, null, institutions, null, null, null, null);
        }

        [Fact]
        public void A_lookup_is_sent_in_a_request_scope_signed_as_the_calling_user()
        {
            var institution = new Institution { InstitutionId = Guid.NewGuid() };
            // Only HerId "4711", the one the login below carries, finds the institution; any other
            // HerId gets null.
            var institutions = new Fake<IInstitutionCache>().On("GetInstitutionByHerId", a => (string)a[0] == "4711" ? institution : null);
            var scopedUser = new Fake<IEpjApiUserContext>();
            var answer = new LesCaveSvar { Returkode = 0 };
            RequestScope scopeDuringCall = null;
            var server = new Fake<IWcfNewEpjApiService>().On("LesCave", a =>
            {
                // Records the scope seen inside the server call, so the test can show that the
                // call runs within a request scope.
                scopeDuringCall = RequestScope.Current;
                // The server contract takes and returns untyped XML.
                return answer.Untyped;
            });
            var locator = new LocatorFake(scopedUser.Object, server.Object).Object;

            var reply = Api(locator, institutions.Object).LesCave(new LesCave { LoginInfo = new LoginInfo { BrukerNavn = "lege1", Passord = "hemmelig", HerId = "4711" } });

            Assert.Equal(0, reply.Returkode);
            Assert.NotNull(scopeDuringCall);
            // The scope is gone again once LesCave returns.
            Assert.Null(RequestScope.Current);
            // The credentials must be set before the institution.
            Assert.Equal(new[] { "SetCredentials", "SetInstitution" }, scopedUser.Calls.Select(c => c.Item1));
            Assert.Equal(new object[] { "lege1", "hemmelig" }, scopedUser.Calls[0].Item2);
            Assert.Equal(institution.InstitutionId, scopedUser.Calls[1].Item2[0]);
            Assert.Equal("LesCave", ((XElement)server.Calls.Single().Item2[0]).Name.LocalName);
        }

        /// <summary>
        /// Hands out the scoped user context and the server proxy, as the container does inside a
        /// request scope.
        /// </summary>
        private class LocatorFake : RealProxy
        {
            private readonly IEpjApiUserContext user;
            private readonly IWcfNewEpjApiService server;

            public LocatorFake(IEpjApiUserContext user, IWcfNewEpjApiService server) : base(typeof(IServiceLocator))
            {
                this.user = user;
                this.server = server;
            }

            public IServiceLocator Object => (IServiceLocator)GetTransparentProxy();

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                var method = (System.Reflection.MethodInfo)call.MethodBase;
                // Handles both the generic form, which takes the type argument, and the overloads
                // that take a Type, which use the first Type among the arguments.
                var type = method.IsGenericMethod ? method.GetGenericArguments()[0] : call.Args.OfType<Type>().FirstOrDefault();
                // Any other requested type yields null.
                object result = type == typeof(IEpjApiUserContext) ? user : type == typeof(IWcfNewEpjApiService) ? (object)server : null;
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }
    }
}
