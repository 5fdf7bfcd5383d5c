// Plain stand-in for the PCB design host (PcbHost): the host's XLib objects it hands plug-ins (entities of the host's
// libraries with their property values, read-only lists and dictionaries). They are plain objects, not proxies: a
// plug-in's adapters build themselves over them by reflection. Like the host's IDispatch objects they say which
// XLib service they are (SupportsService), which is how those adapters tell them apart.
using System;
using System.Collections.Generic;
using System.Globalization;
using EDP;
using Melnotro.Infrastructure.Adapters;

namespace PcbHost
{
    /// <summary>An entity of a host library: its type by id, its display name and its property values.</summary>
    public class XLibEntity : IXLibEntity, IDxpDispSupportService
    {
        public XLibEntity(Guid typeId, string displayName)
        {
            TypeId = typeId;
            DisplayName = displayName;
        }

        public Guid Id { get; } = Guid.NewGuid();
        public Guid TypeId { get; }
        public string DisplayName { get; }
        public XLibDictionary Properties { get; } = new XLibDictionary();

        public bool SupportsService(string name) => name == "XLibEntity";
        public string GetState_Id() => Id.ToString("B").ToUpperInvariant();
        public string GetState_TypeId() => TypeId.ToString("B").ToUpperInvariant();
        public int GetState_RevisionId() => 0;
        public string GetState_Source() => "PcbHost";
        public string GetState_CategoryId() => "";
        public string GetState_DisplayName() => DisplayName;
        public bool GetState_IsReadOnly() => true;
        /// <summary>The entity is no library's, so it has no reference; its type is the plug-in's library's.</summary>
        public object Internal_GetState_Reference() => null;
        public object Internal_GetState_TypeMetadata() => null;
        public object Internal_GetState_Properties() => Properties;
    }

    /// <summary>Property values by name, in the order they were set.</summary>
    public sealed class XLibDictionary : IXLibReadOnlyDictionaryByString
    {
        private readonly List<string> keys = new List<string>();
        private readonly Dictionary<string, XLibValue> values = new Dictionary<string, XLibValue>();

        public void Set(string key, XLibValue value)
        {
            if (!values.ContainsKey(key)) keys.Add(key);
            values[key] = value;
        }

        public int GetCount() => keys.Count;
        public string GetKey(int index) => keys[index];
        public object Internal_GetValue(string key) => values.TryGetValue(key, out XLibValue value) ? value : null;
        public bool ContainsKey(string key) => values.ContainsKey(key);
    }

    /// <summary>A single value as XLib stores it: its type name and its invariant text (dimensional values with their dimension).</summary>
    public sealed class XLibValue : IXLibValue, IDxpDispSupportService
    {
        private readonly string typeName, text, dimension;
        private readonly double standardValue;

        private XLibValue(string typeName, string text, string dimension = "", double standardValue = 0)
        {
            this.typeName = typeName;
            this.text = text;
            this.dimension = dimension;
            this.standardValue = standardValue;
        }

        public static XLibValue Text(string text) => new XLibValue("String", text);

        /// <summary>A length in board units (10000 a mil), given in mils; its standard value is in metres.</summary>
        public static XLibValue Length(int units) =>
            new XLibValue("LengthValue", (units / (double)BoardFile.Mil).ToString(CultureInfo.InvariantCulture) + "mil", "Length",
                units / (double)BoardFile.Mil * 0.0000254);

        public bool SupportsService(string name) => name == "XLibValue";
        public string GetState_TypeName() => typeName;
        public string GetState_SerMethod() => "";
        public string GetState_StrVal() => text;
        public string GetState_Dimension() => dimension;
        public double GetState_DimStdValue() => standardValue;
        /// <summary>Single values only: no lists or entity references.</summary>
        public object Internal_GetState_List() => null;
        public object Internal_GetState_EntityReference() => null;
    }

    public sealed class XLibList : IXLibReadOnlyList
    {
        public List<object> Items { get; } = new List<object>();

        public int GetCount() => Items.Count;
        public object Internal_GetItem(int index) => Items[index];
    }
}
