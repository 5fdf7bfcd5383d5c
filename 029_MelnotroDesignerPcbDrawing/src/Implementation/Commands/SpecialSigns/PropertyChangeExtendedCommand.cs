using Melnotro.Designer.PcbDrawing.Contracts;
using System;

namespace Melnotro.Designer.PcbDrawing.Implementation.Commands.SpecialSigns
{
    /// <summary>
    /// Class for command changing property. It allows using a callback when execute or rollback fails.
    /// </summary>
    /// <typeparam name="TItem">Target item type.</typeparam>
    /// <typeparam name="T">Property type.</typeparam>
    public class PropertyChangeExtendedCommand<TItem, T> : CommandBase
    {
        private readonly TItem target;
        private readonly T oldValue;
        private readonly T newValue;
        private readonly Action<TItem, T> propertySetter;

        /// <summary>
        /// Constructor for create command for changing property on target item.
        /// </summary>
        /// <param name="target">Target item with property that needs to be changed.</param>
        /// <param name="document">Document with item.</param>
        /// <param name="propertySetter">Action for changing the property.</param>
        /// <param name="oldValue">Old value of property. Needs for rollback.</param>
        /// <param name="newValue">New value of property.</param>
        /// <param name="fallback">Callback when execute or rollback fails.<see cref="Fallback"/></param>
        public PropertyChangeExtendedCommand(TItem target, DrawingDocument document, Action<TItem, T> propertySetter, T oldValue, T newValue, Action<Exception> fallback = null)
            : base(document)
        {
            this.target = target;
            this.propertySetter = propertySetter;
            this.oldValue = oldValue;
            this.newValue = newValue;

            this.Fallback = fallback;
        }

        /// <summary>
        /// Callback when execute or rollback fails. 
        /// </summary>
        public Action<Exception> Fallback { get; set; }

        /// <summary>
        /// A null setter makes the command a no-op.
        /// </summary>
        public override void Execute()
        {
            // Exceptions from the setter are swallowed here. Without a Fallback, a failed change
            // is lost silently and the undo stack still records the command.
            try
            {
                propertySetter?.Invoke(target, newValue);
            }
            catch (Exception e)
            {
                Fallback?.Invoke(e);
            }
        }

        public override void Rollback()
        {
            try
            {
                // Rollback writes back the oldValue passed in by the caller. Nothing is read from
                // the target, so a wrong oldValue gets applied as is.
                propertySetter?.Invoke(target, oldValue);
            }
            catch (Exception e)
            {
                Fallback?.Invoke(e);
            }
        }
    }
}
