/*
 * Creates a stub for any interface with a remoting transparent proxy. Every call on the proxy
 * reaches Invoke, which passes the call message to the test's answer function and returns that
 * result as the call's return value. Default supplies the return type's default for calls a test
 * does not care about.
 */
using System;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using IMessage = System.Runtime.Remoting.Messaging.IMessage;

namespace FM.Tests.Client
{
    /// <summary>
    /// Answers a service interface's calls through the given function.
    /// </summary>
    internal class Service : RealProxy
    {
        private readonly Func<IMethodCallMessage, object> answer;

        public Service(Type type, Func<IMethodCallMessage, object> answer) : base(type)
        {
            this.answer = answer;
        }

        public override IMessage Invoke(IMessage msg)
        {
            var call = (IMethodCallMessage)msg;
            // There are no out arguments, and the answer becomes the return value as is, so it
            // must fit the method's return type.
            return new ReturnMessage(answer(call), null, 0, call.LogicalCallContext, call);
        }

        public static T For<T>(Func<IMethodCallMessage, object> answer)
        {
            return (T)new Service(typeof(T), answer).GetTransparentProxy();
        }

        /// <summary>
        /// The default value of the called method's return type.
        /// </summary>
        public static object Default(IMethodCallMessage call)
        {
            var type = ((System.Reflection.MethodInfo)call.MethodBase).ReturnType;
            // void and reference types give null; value types give a zeroed instance, for example
            // 0 for int or false for bool.
            return type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
        }
    }
}
