// Plain stand-in for the PCB design host (PcbHost): the one proxy class behind every host object.
// The host's interfaces (DXP, PCB) are large; a stand-in object only has public members named like
// the interface members the plug-ins call. A call on the interface is passed to the member of the
// same name; a member the stand-in does not have throws NotSupportedException naming it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace PcbHost
{
    /// <summary>A host object: a plain C# object that answers for the interfaces it lists.</summary>
    public abstract class HostObject
    {
        private object proxy;

        /// <summary>The host interfaces this object answers for (a cast to any of them, or to a base of one, succeeds).</summary>
        protected abstract Type[] Interfaces { get; }

        /// <summary>What the plug-in holds: a transparent proxy castable to the listed interfaces.</summary>
        public object Proxy
        {
            get { return proxy ?? (proxy = new StandInProxy(this, Interfaces).GetTransparentProxy()); }
        }

        /// <summary>The host object behind a proxy the plug-in hands back, or null.</summary>
        public static T From<T>(object value) where T : HostObject
        {
            if (value is T direct) return direct;
            if (value != null && RemotingServices.IsTransparentProxy(value))
                return (RemotingServices.GetRealProxy(value) as StandInProxy)?.Target as T;
            return null;
        }
    }

    public sealed class StandInProxy : RealProxy, IRemotingTypeInfo
    {
        private static readonly Dictionary<(Type, MethodBase), MethodInfo> resolved = new Dictionary<(Type, MethodBase), MethodInfo>();
        private readonly Type[] interfaces;

        public StandInProxy(HostObject target, Type[] interfaces) : base(typeof(MarshalByRefObject))
        {
            Target = target;
            this.interfaces = interfaces;
        }

        public HostObject Target { get; }

        public string TypeName { get; set; }

        public bool CanCastTo(Type fromType, object o)
        {
            return interfaces.Any(i => fromType.IsAssignableFrom(i));
        }

        public override IMessage Invoke(IMessage msg)
        {
            var call = (IMethodCallMessage)msg;
            var method = (MethodInfo)call.MethodBase;
            object[] args = call.Args;

            if (method.DeclaringType == typeof(object) || method.DeclaringType == typeof(MarshalByRefObject))
                return new ReturnMessage(ObjectMember(method.Name, args), null, 0, call.LogicalCallContext, call);

            MethodInfo target = Resolve(method);
            if (target == null && Target is StateObject stateObject && stateObject.TryState(method, args, out object state))
                return new ReturnMessage(state, args, args.Length, call.LogicalCallContext, call);
            if (target == null)
                return new ReturnMessage(new NotSupportedException(
                    "PcbHost stand-in: " + method.DeclaringType.FullName + "." + method.Name + " is not implemented"), call);
            try
            {
                object result = target.Invoke(Target, args);
                if (result is HostObject hostObject)
                    result = hostObject.Proxy;
                return new ReturnMessage(result, args, args.Length, call.LogicalCallContext, call);
            }
            catch (TargetInvocationException ex)
            {
                return new ReturnMessage(ex.InnerException, call);
            }
        }

        private object ObjectMember(string name, object[] args)
        {
            switch (name)
            {
                case "GetHashCode": return RuntimeHelpers.GetHashCode(Target);
                case "Equals": return ReferenceEquals(Target, HostObject.From<HostObject>(args[0]));
                case "ToString": return Target.ToString();
                case "GetType": return Target.GetType();
                default: throw new NotSupportedException("PcbHost stand-in: object." + name);
            }
        }

        /// <summary>The stand-in's public member of the same name whose parameters take the call's.</summary>
        private MethodInfo Resolve(MethodInfo method)
        {
            var key = (Target.GetType(), (MethodBase)method);
            lock (resolved)
            {
                if (resolved.TryGetValue(key, out MethodInfo found))
                    return found;
                Type[] wanted = method.GetParameters().Select(p => p.ParameterType).ToArray();
                found = Target.GetType().GetMethods(BindingFlags.Public | BindingFlags.Instance)
                    .Where(m => m.Name == method.Name && m.GetParameters().Length == wanted.Length)
                    .FirstOrDefault(m => m.GetParameters().Select((p, i) => Fits(p.ParameterType, wanted[i])).All(x => x));
                resolved[key] = found;
                return found;
            }
        }

        private static bool Fits(Type have, Type wanted)
        {
            if (have.IsByRef != wanted.IsByRef) return false;
            if (have.IsByRef) { have = have.GetElementType(); wanted = wanted.GetElementType(); }
            return have == wanted || have == typeof(object) || have.IsAssignableFrom(wanted);
        }
    }
}
