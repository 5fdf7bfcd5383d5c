/*
 * Wraps an Action<T> so it can be invoked later without holding its target strongly. A static
 * method is kept as a plain delegate, and an instance method as its MethodInfo plus weak
 * references to the delegate's target and to an owner object. IsAlive and Execute consult these
 * references, so once they no longer yield an object, Execute does nothing.
 */
namespace Melnotro.Infrastructure.Messaging.GalaSoft
{
    using System;
    using System.Diagnostics.CodeAnalysis;

    internal class WeakAction<T> : WeakAction, IExecuteWithObject
    {
        public Action<T> StaticAction { get; set; }

        public override string MethodName
        {
            get
            {
                return StaticAction?.Method.Name ?? Method.Name;
            }
        }

        public override bool IsAlive
        {
            get
            {
                // Static action with no owner is always alive; static action with an owner lives
                // as long as the owner does; an instance action follows the owner reference.
                if (StaticAction == null && Reference == null)
                {
                    return false;
                }

                if (StaticAction != null)
                {
                    if (Reference != null)
                    {
                        return Reference.IsAlive;
                    }

                    return true;
                }

                return Reference.IsAlive;
            }
        }

        public WeakAction(Action<T> action)
            : this(action == null ? null : action.Target, action)
        {
        }

        public WeakAction(object target, Action<T> action)
        {
            // A static method has no target to hold weakly, so the delegate itself is kept, and an
            // owner, if given, only feeds IsAlive.
            if (action.Method.IsStatic)
            {
                this.StaticAction = action;

                if (target != null)
                {
                    this.Reference = new WeakReference(target);
                }

                return;
            }

            // Storing the MethodInfo instead of the delegate avoids a strong reference to
            // action.Target, which is held only through ActionReference.
            this.Method = action.Method;
            this.ActionReference = new WeakReference(action.Target);

            this.Reference = new WeakReference(target);
        }

        public void Execute()
        {
            this.Execute(default(T));
        }

        public void Execute(T parameter)
        {
            // Static actions run without checking IsAlive, even if the tracked owner is gone.
            if (this.StaticAction != null)
            {
                this.StaticAction(parameter);
                return;
            }

            // The target is read once, so the null check and Invoke below use the same instance; a
            // null target means the call is skipped silently.
            var actionTarget = this.ActionTarget;
            if (this.IsAlive
                && this.Method != null
                && this.ActionReference != null
                && actionTarget != null)
            {
                this.Method.Invoke(actionTarget, new object[] { parameter });
            }
        }

        public void ExecuteWithObject(object parameter)
        {
            // A parameter that is not a T makes this cast throw rather than being ignored.
            var parameterCasted = (T)parameter;
            this.Execute(parameterCasted);
        }

        /// <summary>
        /// Declared with new, not override, so StaticAction is cleared only when this is called
        /// through a WeakAction&lt;T&gt; reference.
        /// </summary>
        public new void MarkForDeletion()
        {
            StaticAction = null;
            base.MarkForDeletion();
        }
    }
}
