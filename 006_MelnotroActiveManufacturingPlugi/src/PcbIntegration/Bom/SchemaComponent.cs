/*
 * Represents one designator of a grouped BOM row, with that row's parameters copied by name; a
 * missing name reads as an empty string.
 */
namespace Melnotro.ActiveManufacturing.Plugin.PcbIntegration.Bom
{
    using System;
    using System.Collections.Generic;

    using EDP;

    internal class SchemaComponent : IBomComponent
    {
        private readonly string designator;

        public SchemaComponent(EDP.IBomComponent component, string designator)
        {
            this.designator = designator;
            this.Parameters = new Dictionary<string, string>();

            // Every parameter of the row is copied, so all designators split from one row get
            // equal maps; Dictionary.Add throws on a repeated name.
            var paramEnumerator = component.GetParameters().GetEnumerator();
            while (paramEnumerator.MoveNext())
            {
                IBomParameter parameter = paramEnumerator.GetCurrent();
                this.Parameters.Add(parameter.GetName(), parameter.GetStrValue());
            }
        }

        public IDictionary<string, string> Parameters { get; }
        public string Designator => this.designator;

        public string GetParamValue(string paramName)
        {
            return this.Parameters.ContainsKey(paramName) ? this.Parameters[paramName] : String.Empty;
        }
    }
}
