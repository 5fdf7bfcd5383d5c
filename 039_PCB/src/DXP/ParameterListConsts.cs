/*
 * Defines the separators of the "name=value|name=value" text, their escaped forms, the fixed
 * decimal separator, and the word and numeric forms of booleans.
 */
namespace DXP
{
    public class ParameterListConsts
    {
        public const string NameValueSeparator = "=";
        public const string ParametersSeparator = "|";
        public const string EncodedNameValueSeparator = "{}";
        public const string EncodedParametersSeparator = "[]";
        public const string NumberDecimalSeparator = ".";
        public const string TrueString = "True";
        public const string FalseString = "False";
        public const string TrueNumString = "-1";
        public const string FalseNumString = "0";
    }
}
