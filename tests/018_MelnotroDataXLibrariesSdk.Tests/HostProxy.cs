/*
 * Wrap returns non-XLib values unchanged and wraps each XLib object in an instance of a class
 * emitted at run time for its interface. The class holds the target and implements that interface,
 * IXLibObject and IDxpDispSupportService by forwarding every call, wrapping results typed as
 * object. Emitted classes are cached per interface under a lock.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using Melnotro.Infrastructure.Adapters;
using EDP;

namespace Melnotro.Data.XLibraries.Sdk.Tests
{
    /// <summary>
    /// Test input: what the host holds after an exported object has crossed to it and comes back: an
    /// object with only its XLib interface and SupportsService, not the adapter behind it. XLib objects
    /// its members return come back the same way. The forwarding classes are emitted per interface.
    /// </summary>
    public static class HostProxy
    {
        /// <summary>
        /// One run-only dynamic module holds every emitted class; it is never saved.
        /// </summary>
        private static readonly ModuleBuilder Module = AppDomain.CurrentDomain
            .DefineDynamicAssembly(new AssemblyName("HostProxies"), AssemblyBuilderAccess.Run).DefineDynamicModule("HostProxies");
        /// <summary>
        /// Maps each XLib interface to its emitted class; reads and writes happen under lock.
        /// </summary>
        private static readonly Dictionary<Type, Type> Types = new Dictionary<Type, Type>();

        public static object Wrap(object target)
        {
            // Null, strings and other values that are not XLib objects pass through as they are.
            if (!(target is IXLibObject))
                return target;
            // Picks the first implemented interface derived from IXLibObject; First throws if the
            // target implements only IXLibObject itself.
            var xlibInterface = target.GetType().GetInterfaces().First(x => x != typeof(IXLibObject) && typeof(IXLibObject).IsAssignableFrom(x));
            lock (Types)
            {
                if (!Types.TryGetValue(xlibInterface, out var type))
                    Types[xlibInterface] = type = Build(xlibInterface);
                // Calls the emitted one-argument constructor with the target.
                return Activator.CreateInstance(type, target);
            }
        }

        private static Type Build(Type xlibInterface)
        {
            var builder = Module.DefineType("Host" + xlibInterface.Name, TypeAttributes.Public | TypeAttributes.Class);
            var field = builder.DefineField("target", typeof(object), FieldAttributes.Private);
            // The constructor calls object's constructor, then stores its argument in the target
            // field.
            var il = builder.DefineConstructor(MethodAttributes.Public, CallingConventions.Standard, new[] { typeof(object) }).GetILGenerator();
            il.Emit(OpCodes.Ldarg_0);
            il.Emit(OpCodes.Call, typeof(object).GetConstructor(Type.EmptyTypes));
            il.Emit(OpCodes.Ldarg_0);
            il.Emit(OpCodes.Ldarg_1);
            il.Emit(OpCodes.Stfld, field);
            il.Emit(OpCodes.Ret);
            // Each method is implemented explicitly and privately under "Interface.Method", so
            // equal method names on the three interfaces do not clash.
            foreach (var type in new[] { xlibInterface, typeof(IXLibObject), typeof(IDxpDispSupportService) })
            {
                builder.AddInterfaceImplementation(type);
                // On an interface type, GetMethods returns only the methods it declares, not those
                // of interfaces it inherits, so each interface is walked on its own.
                foreach (var method in type.GetMethods())
                {
                    var parameters = method.GetParameters().Select(x => x.ParameterType).ToArray();
                    var forward = builder.DefineMethod(type.Name + "." + method.Name,
                        MethodAttributes.Private | MethodAttributes.Virtual | MethodAttributes.Final | MethodAttributes.HideBySig | MethodAttributes.NewSlot,
                        method.ReturnType, parameters);
                    il = forward.GetILGenerator();
                    il.Emit(OpCodes.Ldarg_0);
                    il.Emit(OpCodes.Ldfld, field);
                    // The field is typed object, so it is cast to the interface before callvirt
                    // binds the interface method.
                    il.Emit(OpCodes.Castclass, type);
                    // Argument 0 is the proxy itself, so the caller's arguments are 1 through n.
                    for (short i = 1; i <= parameters.Length; i++)
                        il.Emit(OpCodes.Ldarg, i);
                    il.Emit(OpCodes.Callvirt, method);
                    // Only results declared exactly as object are wrapped, so XLib objects
                    // returned that way reach the caller as proxies too.
                    if (method.ReturnType == typeof(object))
                        il.Emit(OpCodes.Call, typeof(HostProxy).GetMethod(nameof(Wrap)));
                    il.Emit(OpCodes.Ret);
                    // Binds the private method to the interface slot it implements.
                    builder.DefineMethodOverride(forward, method);
                }
            }
            return builder.CreateType();
        }
    }
}
