/*
 * Reads the children of the current element and fetches required or optional attributes, where an
 * attribute with an empty value counts as absent. The child readers hand control to callbacks at
 * each child element and each text node and leave the reader just past the parent's end tag.
 */
using System;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using System.Xml;

namespace Melnotro.Infrastructure.Extensions
{
    public static class XmlReaderExtensions
    {
        public static void ReadChildElements(this XmlReader reader, Action elementAction)
        {
            ReadChildElements(reader, elementAction, null);
        }

        /// <summary>
        /// Each elementAction call must move the reader past the child element it was called on, or
        /// the loop keeps meeting the same node. Example: for &lt;a&gt;x&lt;b/&gt;&lt;/a&gt;,
        /// textAction gets "x", elementAction runs once at &lt;b/&gt;, and the final Read consumes
        /// &lt;/a&gt;.
        /// </summary>
        public static void ReadChildElements(this XmlReader reader, Action elementAction, Action<string> textAction)
        {
            reader.MoveToContent();
            // An empty element like <a/> has no end tag, so the loop is skipped and the single
            // Read below moves past it.
            if (!reader.IsEmptyElement)
            {
                reader.ReadStartElement();
                while (reader.NodeType != XmlNodeType.EndElement)
                {
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        elementAction();
                    }
                    else if (reader.NodeType == XmlNodeType.Text)
                    {
                        // ReadContentAsString advances past the text, so the loop continues at the
                        // next node; with a null textAction the text is dropped.
                        var text = reader.ReadContentAsString();
                        if (textAction != null)
                        {
                            textAction(text);
                        }
                    }
                    else
                    {
                        reader.Read(); // Should not happend, just to avoid infinite loops
                    }
                }
            }
            reader.Read();
        }

        /// <summary>
        /// Same flow as ReadChildElements, with each callback awaited before the reader's position
        /// is checked again.
        /// </summary>
        public static async Task ReadChildElementsAsync(this XmlReader reader, Func<Task> elementActionAsync, Func<string, Task> textActionAsync = null)
        {
            await reader.MoveToContentAsync();
            if (!reader.IsEmptyElement)
            {
                reader.ReadStartElement();
                while (reader.NodeType != XmlNodeType.EndElement)
                {
                    if (reader.NodeType == XmlNodeType.Element)
                    {
                        await elementActionAsync();
                    }
                    else if (reader.NodeType == XmlNodeType.Text)
                    {
                        var text = await reader.ReadContentAsStringAsync();
                        if (textActionAsync != null)
                        {
                            await textActionAsync(text);
                        }
                    }
                    else
                    {
                        await reader.ReadAsync(); // Should not happend, just to avoid infinite loops
                    }
                }
            }
            await reader.ReadAsync();
        }

        public static string ReadAttribute(this XmlReader reader, string attributeName)
        {
            var value = reader.GetAttribute(attributeName);
            // An attribute present with an empty value is rejected just like a missing one.
            if (string.IsNullOrEmpty(value))
            {
                throw new SerializationException("Missing attribute " + attributeName);
            }
            return value;
        }

        public static T ReadAttribute<T>(this XmlReader reader, string attributeName, Func<string, T> deserializer)
        {
            var value = reader.GetAttribute(attributeName);
            if (string.IsNullOrEmpty(value))
            {
                throw new SerializationException("Missing attribute " + attributeName);
            }
            return deserializer(value);
        }


        public static string ReadOptionalAttribute(this XmlReader reader, string attributeName)
        {
            var value = reader.GetAttribute(attributeName);
            return string.IsNullOrEmpty(value) ? null : value;
        }

        /// <summary>
        /// The deserializer runs only for a non-empty value; otherwise defaultValue is returned as
        /// given.
        /// </summary>
        public static T ReadOptionalAttribute<T>(this XmlReader reader, string attributeName, Func<string, T> deserializer, T defaultValue= default(T))
        {
            var value = reader.GetAttribute(attributeName);
            return string.IsNullOrEmpty(value) ? defaultValue : deserializer(value);
        }
    }
}
