// Plain stand-in for the PCB design host (PcbHost): host objects whose plain values come from the
// board file. A value named X in the file answers the host calls GetState_X / Internal_GetState_X and
// is changed by SetState_X; values the file does not give keep the defaults each object kind sets.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace PcbHost
{
    public abstract class StateObject : HostObject
    {
        public Dictionary<string, object> State { get; } = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);

        public T Get<T>(string name)
        {
            return State.TryGetValue(name, out object value) ? (T)Values.To(value, typeof(T)) : default(T);
        }

        public void Set(string name, object value)
        {
            State[name] = value;
        }

        /// <summary>GetState_X / Internal_GetState_X (no arguments) and SetState_X (one argument) over State.</summary>
        public bool TryState(MethodInfo method, object[] args, out object result)
        {
            result = null;
            string name = method.Name.StartsWith("Internal_") ? method.Name.Substring("Internal_".Length) : method.Name;
            if (name.StartsWith("GetState_") && args.Length == 0)
            {
                if (!State.TryGetValue(name.Substring("GetState_".Length), out object value))
                    return false;
                result = Values.To(value, method.ReturnType);
                return true;
            }
            if (name.StartsWith("SetState_") && args.Length == 1 && State.ContainsKey(name.Substring("SetState_".Length)))
            {
                State[name.Substring("SetState_".Length)] = args[0];
                return true;
            }
            return false;
        }

        protected void CopyStateTo(StateObject other)
        {
            foreach (var pair in State)
                other.State[pair.Key] = pair.Value;
        }
    }

    public static class Values
    {
        private static readonly Type[] hostEnums = typeof(PCB.TV6_Layer).Assembly.GetTypes()
            .Where(t => t.IsEnum && t.IsPublic && (t.Namespace == "PCB" || t.Namespace == "EDP")).ToArray();

        /// <summary>Converts a stored value to what the host interface returns (enums travel as int).</summary>
        public static object To(object value, Type type)
        {
            if (type == typeof(void)) return null;
            if (value == null) return type.IsValueType ? Activator.CreateInstance(type) : null;
            if (type.IsInstanceOfType(value) && !(value is Enum && !type.IsEnum && type != typeof(object))) return value;
            if (value is HostObject hostObject) return hostObject.Proxy;
            if (type.IsEnum) return Enum.ToObject(type, Convert.ToInt32(value));
            if (value is Enum) value = Convert.ToInt32(value);
            return Convert.ChangeType(value, type, System.Globalization.CultureInfo.InvariantCulture);
        }

        /// <summary>A host enum member by name (eV6_TopLayer, eRoundHole, ...), or null.</summary>
        public static object EnumByName(string name)
        {
            foreach (Type type in hostEnums)
                if (Enum.GetNames(type).Contains(name))
                    return Enum.Parse(type, name);
            return null;
        }
    }
}
