/*
 * Extension methods collect a Creo model's parameters through ProParameter.CollectParameters on
 * the model's item and filter them by name prefix, ignoring case. One method instead reports
 * whether the model carries a server model ID property.
 */
using CreoApp.CreoHost;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design
{
    public static class ProModelExtensions
    {
        /// <summary>
        /// True only when the MelnotroMCAD_ModelIDonServer property read through DocumentProperties
        /// is neither null nor empty.
        /// </summary>
        public static bool IsUses3dModelFromAdLibrary(this ProModel model)
        {
            string propValue = DocumentProperties.GetModelStringProperty(model, "MelnotroMCAD_ModelIDonServer");
            return !string.IsNullOrEmpty(propValue);
        }

        /// <summary>
        /// Returns name and value pairs in collection order. With keepPrefix false, each name goes
        /// through Naming.PropertyNameWithoutPrefix. The array can be empty, and names that collide
        /// after stripping are kept as separate pairs.
        /// </summary>
        public static Tuple<string, string>[] GetModelProperties(this ProModel model, bool keepPrefix = false)
        {
            List<Tuple<string, string>> parameters = new List<Tuple<string, string>>();
            // Only string-valued parameters are returned, and the plugin's own MelnotroMCAD_
            // parameters are left out.
            foreach (ProParameter par in ComponentTypeParametersCollection(model))
            {
                if (par.ParameterValue.ParameterValueType == ProParameterValue.ValueType.STRING)
                {
                    var key = keepPrefix ? par.ParameterName : Naming.PropertyNameWithoutPrefix(par.ParameterName);
                    parameters.Add(new Tuple<string, string>(key, par.ParameterValue.StringValue));
                }
            }

            return parameters.ToArray();
        }

        /// <summary>
        /// Private filter used only by GetModelProperties; it drops every parameter whose name
        /// starts with MelnotroMCAD_, whatever its case.
        /// </summary>
        private static IEnumerable<ProParameter> ComponentTypeParametersCollection(ProModel componentModel)
        {
            return ProParameter.CollectParameters(componentModel.ToModelItem()).Where(x => !x.ParameterName.StartsWith("MelnotroMCAD_", StringComparison.OrdinalIgnoreCase));
        }

        public static IEnumerable<ProParameter> DesignParametersCollection(this ProModel componentModel)
        {
            // "MelnotroMCAD_" does not start with "Melnotro_", so those parameters are still
            // included here.
            return ProParameter.CollectParameters(componentModel.ToModelItem()).Where(x => !x.ParameterName.StartsWith("Melnotro_", StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Returns an empty sequence when no parameter carries the prefixed name; parameter values
        /// are not looked at.
        /// </summary>
        public static IEnumerable<ProParameter> DesignPropertiesCollection(this ProModel componentModel)
        {
            // The name must start with the project prefix directly followed by "Melnotro_",
            // compared case-insensitively.
            return ProParameter.CollectParameters(componentModel.ToModelItem()).Where(x => x.ParameterName.StartsWith(Melnotro.Designer.Mechatronic.Design.DesignConstants.ProjectPropertiesPrefix + "Melnotro_", StringComparison.OrdinalIgnoreCase));
        }
    }
}
