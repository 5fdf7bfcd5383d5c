/*
 * Builds event handlers at runtime for any void delegate type, routing their arguments to one
 * target method, and defines a command driven by optional delegates. CreateDelegate reads the
 * delegate's Invoke signature and emits a dynamic method that packs the event arguments into an
 * object array and calls the target. It then binds that method to the invoker object.
 * SimpleCommand leaves its can-execute notifications to WPF's CommandManager.
 */
using System;
using System.Windows;
using System.Reflection.Emit;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Reflection;

namespace AttachedCommandBehavior {
    public static class EventHandlerGenerator 
    {
        /// <summary>
        /// Only void delegate types are accepted; any other return type throws ApplicationException
        /// before any IL is emitted.
        /// </summary>
        public static Delegate CreateDelegate(Type eventHandlerType, MethodInfo methodToInvoke, object methodInvoker) {
            MethodInfo mi = eventHandlerType.GetMethod("Invoke");
            Type returnType = mi.ReturnParameter.ParameterType;
            if (returnType != typeof(void)) {
                throw new ApplicationException("Delegate has a return type. This only supprts event handlers that are void");
            }
            ParameterInfo[] eventParameters = mi.GetParameters();
            // Slot 0 holds the invoker's type because the finished method is bound to that object
            // as its first argument.
            Type[] delegateParameters = new Type[eventParameters.Length + 1];
            delegateParameters[0] = methodInvoker.GetType();
            for (int i = 0; i < eventParameters.Length; i++) {
                delegateParameters[i + 1] = eventParameters[i].ParameterType;
            }
            DynamicMethod handler = new DynamicMethod("", null, delegateParameters, typeof(EventHandlerGenerator));
            ILGenerator generator = handler.GetILGenerator();
            LocalBuilder local = generator.DeclareLocal(typeof(object[]));
            // The array has one slot more than the event has parameters; slot 0 stays null and
            // slots 1 onward receive the event arguments in order.
            generator.Emit(OpCodes.Ldc_I4, eventParameters.Length + 1);
            generator.Emit(OpCodes.Newarr, typeof(object));
            generator.Emit(OpCodes.Stloc, local);
            for (int i = 1; i < eventParameters.Length + 1; i++) {
                generator.Emit(OpCodes.Ldloc, local);
                generator.Emit(OpCodes.Ldc_I4, i);
                generator.Emit(OpCodes.Ldarg, i);
                generator.Emit(OpCodes.Stelem_Ref);
            }
            generator.Emit(OpCodes.Ldloc, local);
            generator.Emit(OpCodes.Ldarg_0);
            // The array is pushed first and the invoker second, so the target receives them in
            // that order; Pop then discards the value the call leaves behind.
            generator.EmitCall(OpCodes.Call, methodToInvoke, null);
            generator.Emit(OpCodes.Pop);
            generator.Emit(OpCodes.Ret);
            // Binding to methodInvoker closes over argument 0, leaving a delegate whose signature
            // matches the event handler type exactly.
            return handler.CreateDelegate(eventHandlerType, methodInvoker);
        }
    }

    public class SimpleCommand : ICommand {
        public Predicate<object> CanExecuteDelegate { get; set; }
        public Action<object> ExecuteDelegate { get; set; }
        public bool CanExecute(object parameter) {
            return CanExecuteDelegate == null ? true : CanExecuteDelegate(parameter);
        }

        public event EventHandler CanExecuteChanged {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public void Execute(object parameter) {
            if (ExecuteDelegate != null) ExecuteDelegate(parameter);
        }
    }
}
