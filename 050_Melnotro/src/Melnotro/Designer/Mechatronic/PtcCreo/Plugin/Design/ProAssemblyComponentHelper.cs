/*
 * Reads text properties of a Creo component, preferring the model-level long-string value and
 * falling back to a direct property lookup when that is null or empty.
 */
namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design
{
    internal static class ProAssemblyComponentHelper
    {
        public static string GetStringProperty(ICreoComponentProxy component, string property)
        {
            string value = null;
            // The model lookup runs when there is no instance or the instance has a component
            // model; otherwise value stays null and the fallback runs.
            if (component.Instance == null || component.Instance.ComponentModel != null)
            {
                value = DocumentProperties.GetModelLongStringProperty(component, property);
            }

            if (string.IsNullOrEmpty(value))
            {
                value = DocumentProperties.GetStringProperty(component, property);
            }

            return value;
        }

        /// <summary>
        /// Same order as GetStringProperty; only the fallback differs, reading the long-string form
        /// of the property.
        /// </summary>
        public static string GetLongStringProperty(ICreoComponentProxy component, string property)
        {
            string value = null;
            if (component.Instance == null || component.Instance.ComponentModel != null)
            {
                value = DocumentProperties.GetModelLongStringProperty(component, property);
            }

            if (string.IsNullOrEmpty(value))
            {
                value = DocumentProperties.GetLongStringProperty(component, property); 
            }

            return value;
        }
    }
}
