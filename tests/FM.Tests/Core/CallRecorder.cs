/*
 * A RealProxy over interface T. Instance gives a transparent proxy, and each call on it reaches
 * Invoke. Invoke adds the method name and arguments to Calls, then returns the answer registered
 * for that name, or else the return type's default. Answer returns the recorder itself so that
 * set-ups can chain.
 */
namespace FM.Tests.Core
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Remoting.Messaging;
    using System.Runtime.Remoting.Proxies;

    /// <summary>Records every call of an interface; answers from the given functions, else the default value.</summary>
    internal class CallRecorder<T> : RealProxy
    {
        /// <summary>
        /// Keyed by method name only, so overloads share one answer. Property getters are named
        /// like "get_UserId", as the tests register them.
        /// </summary>
        private readonly Dictionary<string, Func<object[], object>> answers = new Dictionary<string, Func<object[], object>>();

        public CallRecorder() : base(typeof(T)) { }

        public List<Tuple<string, object[]>> Calls { get; } = new List<Tuple<string, object[]>>();

        public T Instance => (T)this.GetTransparentProxy();

        public CallRecorder<T> Answer(string method, Func<object[], object> answer)
        {
            // A later answer for the same name replaces the earlier one.
            this.answers[method] = answer;
            return this;
        }

        public override IMessage Invoke(IMessage msg)
        {
            var call = (IMethodCallMessage)msg;
            this.Calls.Add(Tuple.Create(call.MethodName, call.Args));
            var returnType = ((System.Reflection.MethodInfo)call.MethodBase).ReturnType;
            var result = this.answers.TryGetValue(call.MethodName, out var answer)
                ? answer(call.Args)
                : returnType.IsValueType && returnType != typeof(void) ? Activator.CreateInstance(returnType) : null;
            // No out arguments are returned; only the result and the call's context go back.
            return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
        }
    }
}
