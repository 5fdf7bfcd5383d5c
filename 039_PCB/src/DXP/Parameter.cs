/*
 * Holds one name/value pair printed as "name=value"; the static helpers turn "=" into "{}" and "|"
 * into "[]" and back, so "a=b|c" encodes to "a{}b[]c", and decoding maps null to "".
 */
using System;

namespace DXP
{
    public class Parameter
    {
        public Parameter(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }
        public string Value { get; set; }

        public static string DecodeValue(string value) => (value ?? "").Replace("{}", "=").Replace("[]", "|");

        public static string EncodeValue(string value) => value.Replace("=", "{}").Replace("|", "[]");

        public override string ToString() => Name + "=" + Value;
    }
}
