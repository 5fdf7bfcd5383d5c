/*
 * Declares the Inventor component proxy, which reads and writes string, integer and custom
 * parameters on a ComponentOccurrence-based component, looks up its part document and sets its
 * collaboration component type.
 */
using Melnotro.Designer.Mcad.InventorAddIn.Enumerations;
using Melnotro.Designer.Mechatronic.Plugin.Common;
using Inventor;

namespace Melnotro.Designer.Mcad.InventorAddIn.Design
{
    public interface IInventorComponentProxy : IMcadComponentProxy<ComponentOccurrence>
    {
        /// <summary>
        /// When no value is passed, the parameter is set to "1".
        /// </summary>
        void SetComponentTypeParameter(string name, string value = "1");
        string GetComponentTypeParameter(string name);
        void SetCustomParam(string name, string value);
        string GetCustomParam(string name);
        bool TryGetPartDocument(out PartDocument partDocument);
        int? GetNullableIntParameter(string paramName);
        void SetIntParameter(string paramName, int value);
        void SetCollaborationComponentType(CollaborationComponentType componentType);
    }
}
