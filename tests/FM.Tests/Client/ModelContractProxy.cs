using System;
using System.Collections.Generic;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Threading;
using FM.Client.Framework;
using VALMEBEX.Client.Framework;

namespace FM.Tests.Client
{
    /// <summary>
    /// A server contract answered in the test, as the client's WCF channel answers it: a transparent proxy
    /// of the contract interface whose named operations run the given handlers; any other operation fails
    /// the test. Used where the program hands the model a contract proxy and the contract is too wide to
    /// write out (or names types the test project does not reference).
    /// </summary>
    internal class ContractProxy<T> : RealProxy where T : class
    {
        private readonly Dictionary<string, Func<object[], object>> operations = new Dictionary<string, Func<object[], object>>();

        public readonly List<string> Calls = new List<string>();

        public ContractProxy() : base(typeof(T)) { }

        public ContractProxy<T> On(string operation, Func<object[], object> handler)
        {
            operations[operation] = handler;
            return this;
        }

        public T Contract => (T)GetTransparentProxy();

        public override IMessage Invoke(IMessage msg)
        {
            var call = (IMethodCallMessage)msg;
            Func<object[], object> handler;
            if (!operations.TryGetValue(call.MethodName, out handler))
            {
                return new ReturnMessage(new NotSupportedException(typeof(T).Name + "." + call.MethodName), call);
            }

            Calls.Add(call.MethodName);
            try
            {
                return new ReturnMessage(handler(call.InArgs), null, 0, call.LogicalCallContext, call);
            }
            catch (Exception ex)
            {
                return new ReturnMessage(ex, call);
            }
        }
    }

    internal static class ModelCalls
    {
        /// <summary>
        /// Waits for a model call's callback the way the client's UI thread does: the calling thread keeps
        /// its dispatcher running (the program's DispatcherHelper pumps it) until the callback has run.
        /// </summary>
        public static IResult<T> Callback<T>(Action<Action<IResult<T>>> call, out int callbackThread)
        {
            IResult<T> result = null;
            var thread = 0;
            var done = new ManualResetEventSlim();
            call(r => { result = r; thread = Environment.CurrentManagedThreadId; done.Set(); });
            DispatcherHelper.ExecuteOnSeparateThreadAndWaitForReturn(() => done.Wait(TimeSpan.FromSeconds(20)));
            callbackThread = thread;
            return result;
        }

        public static IResult<T> Callback<T>(Action<Action<IResult<T>>> call) => Callback(call, out _);
    }
}
