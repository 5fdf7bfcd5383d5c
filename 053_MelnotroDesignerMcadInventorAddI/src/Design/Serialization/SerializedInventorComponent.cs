/*
 * Keeps an Inventor component's state as text properties sorted into named groups, with no live
 * part document behind it. Transformation, lock state and board region go to an INTERNAL group.
 * Designator, component-type, height and integer parameters share the collaboration storage group,
 * and custom parameters use the user-defined group. Typed values become strings on write and are
 * parsed back on read. An absent or unparsable value reads as null, false or zero.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Melnotro.Designer.Mcad.InventorAddIn.Enumerations;
using LinearAlgebra.Matricies;
using Melnotro.Designer.Mcad.InventorAddIn.InventorStorage;
using Inventor;
using EnumConverter = Melnotro.Designer.Mcad.InventorAddIn.Tools.EnumConverter;

namespace Melnotro.Designer.Mcad.InventorAddIn.Design.Serialization
{
    public class SerializedInventorComponent: Mechatronic.Plugin.Common.Design.Serialization.SerializedComponent<ComponentOccurrence>,
            IInventorComponentProxy
    {
        /// <summary>
        /// Group name used by Transformation, IsLocked and BoardRegion, separate from the
        /// collaboration and user-defined groups.
        /// </summary>
        private const string InternalGroupName = "INTERNAL";

        public SerializedInventorComponent()
        {
            InternalDict = new Dictionary<string, string>();
        }

        public override string Designator
        {
            get => this.GetProperty(ParamsStorage.ComponentParameterDesignator);
            set => SetProperty(ParamsStorage.ComponentParameterDesignator, value);
        }
        public override DoubleMatrix Transformation
        {
            get
            {
                // A missing entry gives null instead of a matrix.
                if (!TryGetGroupPropertyInternal(InternalGroupName, nameof(Transformation), PropertyType.InternalProperty, out var stringValue))
                {
                    return null;
                }
                return StringToDoubleMatrix(stringValue);
            }
            set => SetGroupPropertyInternal(InternalGroupName, nameof(Transformation), DoubleMatrixToString(value), PropertyType.InternalProperty);
        }

        public override bool IsLocked
        {
            // Reads true only when the entry exists and parses as true, such as the "True" that
            // the setter writes; a missing or unreadable entry gives false.
            get => TryGetGroupPropertyInternal(InternalGroupName, nameof(IsLocked), PropertyType.InternalProperty, out var stringValue) &&
                bool.TryParse(stringValue, out var result) && result;
            set => SetGroupPropertyInternal(InternalGroupName, nameof(IsLocked), value.ToString(CultureInfo.InvariantCulture), PropertyType.InternalProperty);
        }

        /// <summary>
        /// Designator, component-type and integer parameters all go through this group, so they
        /// share one key space; a missing key gives null.
        /// </summary>
        public override string GetProperty(string key)
        {
            return TryGetGroupPropertyInternal(PartDocumentExtension.CollaborationStorageName(), key, 0, out var value) ?
                    value : null;
        }

        public override void SetProperty(string key, string value)
        {
            SetGroupPropertyInternal(PartDocumentExtension.CollaborationStorageName(), key, value, 0);
        }
        public override string BoardRegion
        {
            get
            {
                if (!TryGetGroupPropertyInternal(InternalGroupName, nameof(BoardRegion), PropertyType.InternalProperty, out var stringValue))
                {
                    return null;
                }
                return stringValue;
            }
            set => SetGroupPropertyInternal(InternalGroupName, nameof(BoardRegion), value.ToString(CultureInfo.InvariantCulture), PropertyType.InternalProperty);
        }

        /// <summary>
        /// Falls back to zero when the height parameter is absent or is not an integer.
        /// </summary>
        public override int Height => GetNullableIntParameter(ParamsStorage.BodyShapeHeight) ?? default;

        /// <summary>
        /// The new instance gets its own dictionary holding the same pairs, so adding or changing
        /// pairs in one dictionary leaves the other as it was.
        /// </summary>
        public SerializedInventorComponent ToSerializedComponent()
        {
            return new SerializedInventorComponent
            {
                InternalDict = InternalDict.ToDictionary(pair => pair.Key, pair => pair.Value)
            };
        }

        public void SetComponentTypeParameter(string name, string value = "1")
        {
            SetProperty(name, value);
        }
        public string GetComponentTypeParameter(string name)
        {
            return GetProperty(name);
        }
        public void SetCustomParam(string name, string value)
        {
            SetGroupPropertyInternal(PartDocumentExtension.UserDefinedProps(), name, value, 0);
        }

        public string GetCustomParam(string name)
        {
            return TryGetGroupPropertyInternal(PartDocumentExtension.UserDefinedProps(), name, 0, out var value) ?
                value : null;
        }
        /// <summary>
        /// Always reports false and sets the out value to null.
        /// </summary>
        public bool TryGetPartDocument(out PartDocument partDocument)
        {
            partDocument = null;
            return false;
        }
        /// <summary>
        /// For example, a stored "12" gives 12, while "12.5", an empty value or a missing key gives
        /// null.
        /// </summary>
        public int? GetNullableIntParameter(string paramName)
        {
            return TryGetGroupPropertyInternal(PartDocumentExtension.CollaborationStorageName(), paramName, 0, out var value) &&
                int.TryParse(value, out var result) ? result :
                null;
        }

        public void SetIntParameter(string paramName, int value)
        {
            // Invariant culture keeps the stored text independent of the machine's locale.
            SetGroupPropertyInternal(PartDocumentExtension.CollaborationStorageName(), paramName, value.ToString(CultureInfo.InvariantCulture), 0);
        }

        public void SetCollaborationComponentType(CollaborationComponentType componentType)
        {
            // EnumConverter turns the enum into text, which is stored under the component-type key
            // of the collaboration group.
            var tmpString = (EnumConverter.EnumToString(componentType));
            SetProperty(ParamsStorage.ComponentParameterType, tmpString);
        }
    }
}
