/*
 * Provides XmlReader helpers for iterating the child elements of the current element and reading
 * optional attributes with a parser and a fallback.
 */
using System;
using System.Xml;

namespace Melnotro.Data.Dimensional.Extensions;

internal static class XmlReaderExtensions
{
    public static void ReadChildElements(this XmlReader reader, Action elementAction)
    {
        reader.MoveToContent();
        if (!reader.IsEmptyElement)
        {
            reader.ReadStartElement();
            reader.MoveToContent();
            // elementAction must move the reader past its whole element; otherwise the loop would
            // keep seeing the same element.
            while (reader.NodeType == XmlNodeType.Element)
            {
                elementAction();
                reader.MoveToContent();
            }
        }

        // This Read consumes the end tag, or the empty element itself, leaving the reader after
        // the parent.
        reader.Read();
    }
    
    public static T? ReadOptionalAttribute<T>(this XmlReader reader, string attributeName, Func<string, T> parser, T? defaultValue = default)
    {
        var val = reader.GetAttribute(attributeName);
        // Both a missing and an empty attribute return defaultValue, so the parser never sees an
        // empty string.
        if (string.IsNullOrEmpty(val))
        {
            return defaultValue;
        }

        return parser(val);
    }
}
