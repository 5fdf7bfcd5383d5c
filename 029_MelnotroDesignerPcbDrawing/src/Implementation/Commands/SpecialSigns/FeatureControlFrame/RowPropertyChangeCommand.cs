/*
 * Sets one property of a feature control frame row, chosen by name, to a new value through
 * reflection. On rollback it sets the old value that the caller supplied; that value is never read
 * from the row.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;

namespace Melnotro.Designer.PcbDrawing.Implementation.Commands.SpecialSigns.FeatureControlFrame
{
    [DebuggerDisplay("row[{row.Index}]: set '{property.Name}' from '{newValue}' to '{oldValue}'")]
    public class RowPropertyChangeCommand<T> : CommandBase
    {
        /// <summary>
        /// Built once per closed type T from the row type's public properties, keyed by exact name.
        /// </summary>
        private static readonly Dictionary<string, PropertyInfo> properties = typeof(FeatureControlFrameRow)
            .GetProperties()
            .ToDictionary(k => k.Name, v => v);

        private readonly FeatureControlFrameRow row;
        private readonly T oldValue;
        private readonly T newValue;
        private readonly PropertyInfo property;

        /// <summary>
        /// Constructs command.
        /// </summary>
        /// <param name="row">Target item.</param>
        /// <param name="propertyName">Need to change property.</param>
        /// <param name="oldValue">For <see cref="Rollback"/></param>
        /// <param name="newValue">For <see cref="Execute"/></param>
        public RowPropertyChangeCommand(FeatureControlFrameRow row, string propertyName, T oldValue, T newValue)
            : base(row?.Parent?.Document)
        {
            this.row = row;
            this.oldValue = oldValue;
            this.newValue = newValue;
            // A name that is not a public property of the row type throws KeyNotFoundException
            // here, at construction rather than in Execute.
            this.property = properties[propertyName];
        }

        public override void Execute()
        {
            // newValue must be assignable to the property's type, because no conversion is done.
            this.property.SetValue(this.row, this.newValue);
        }

        public override void Rollback()
        {
            this.property.SetValue(this.row, this.oldValue);
        }
    }
}
