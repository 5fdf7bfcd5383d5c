// Test helper: an object that answers a host interface's calls by name, for the few calls the
// code under test makes; every other call returns the return type's default.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace Melnotro.Ipc2581.Tests
{
    /// <summary>
    /// The transparent proxy takes its type from the first interface given, and CanCastTo lets
    /// casts to any of the other interfaces succeed as well.
    /// </summary>
    public sealed class Fake : RealProxy, IRemotingTypeInfo
    {
        private readonly Type[] interfaces;
        /// <summary>
        /// Answers are keyed by method name only, so all overloads of a name share one answer, and
        /// calling On again with the same name replaces the earlier answer.
        /// </summary>
        private readonly Dictionary<string, Func<object[], object>> answers = new Dictionary<string, Func<object[], object>>();

        /// <summary>
        /// Calling Of with no types throws IndexOutOfRangeException here, at interfaces[0].
        /// </summary>
        private Fake(Type[] interfaces) : base(interfaces[0])
        {
            this.interfaces = interfaces;
        }

        public static Fake Of(params Type[] interfaces)
        {
            return new Fake(interfaces);
        }

        public Fake On(string member, Func<object[], object> answer)
        {
            answers[member] = answer;
            return this;
        }

        public Fake On(string member, object value)
        {
            // The value is captured once, so every call returns that same object.
            return On(member, args => value);
        }

        public T As<T>()
        {
            return (T)GetTransparentProxy();
        }

        public object Object
        {
            get { return GetTransparentProxy(); }
        }

        public string TypeName { get; set; }

        public bool CanCastTo(Type fromType, object o)
        {
            // A cast succeeds for object, and for any type one of the interfaces can be assigned
            // to, which includes that interface's base interfaces.
            return fromType == typeof(object) || interfaces.Any(i => fromType.IsAssignableFrom(i));
        }

        public override IMessage Invoke(IMessage msg)
        {
            var call = (IMethodCallMessage)msg;
            var method = (MethodInfo)call.MethodBase;
            object[] args = call.Args;
            object result;
            Func<object[], object> answer;
            // GetType, GetHashCode and Equals are handled before the answer table is checked, so
            // an On for any of these names has no effect.
            if (method.Name == "GetType" && args.Length == 0)
            {
                result = interfaces[0];
            }
            else if (method.Name == "GetHashCode")
            {
                result = GetHashCode();
            }
            else if (method.Name == "Equals")
            {
                result = ReferenceEquals(GetTransparentProxy(), args[0]);
            }
            else if (answers.TryGetValue(method.Name, out answer))
            {
                result = answer(args);
            }
            else
            {
                // A call with no answer returns zero or false for value-type results through
                // Activator, and null for reference types and void.
                result = method.ReturnType != typeof(void) && method.ReturnType.IsValueType
                    ? Activator.CreateInstance(method.ReturnType)
                    : null;
            }
            // The argument array is passed back as the out arguments, so when an answer writes to
            // args[i], the caller's matching ref or out parameter receives that value.
            return new ReturnMessage(result, args, args.Length, call.LogicalCallContext, call);
        }
    }
}
