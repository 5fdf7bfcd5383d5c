namespace Melnotro.Infrastructure.Messaging.GalaSoft
{
    using System;
    using System.Reflection;

    /// <summary>
    /// Base of <see cref="WeakAction{T}"/>: keeps the method of a callback and its target only
    /// through weak references, so a registered callback does not keep its owner alive.
    /// </summary>
    internal class WeakAction
    {
        protected WeakAction()
        {
        }

        /// <summary>
        /// The method to call on <see cref="ActionTarget"/>.
        /// </summary>
        protected MethodInfo Method { get; set; }

        /// <summary>
        /// The object the method is called on.
        /// </summary>
        protected WeakReference ActionReference { get; set; }

        /// <summary>
        /// The owner of the callback; the callback lives as long as this object.
        /// </summary>
        protected WeakReference Reference { get; set; }

        protected object ActionTarget => ActionReference?.Target;

        public virtual string MethodName => Method?.Name;

        public virtual bool IsAlive => Reference != null && Reference.IsAlive;

        public object Target => Reference?.Target;

        /// <summary>
        /// Drops the references, after which the action is dead and never runs.
        /// </summary>
        public void MarkForDeletion()
        {
            Reference = null;
            ActionReference = null;
            Method = null;
        }
    }
}
