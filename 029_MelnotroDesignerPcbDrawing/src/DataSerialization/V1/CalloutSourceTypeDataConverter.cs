/*
 * Converts where a callout takes its text from (custom text, a note item, a BOM item or a
 * component parameter) between the in-memory and serialized enums. Writing falls back to a
 * default, while reading throws on unknown values.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using System;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    internal static class CalloutSourceTypeDataConverter
    {
        /// <summary>
        /// Unlisted values are written as CustomText. A write followed by a read therefore turns
        /// such a value into CustomText instead of raising an error.
        /// </summary>
        public static CalloutSourceTypeData FromObject(this CalloutSourceType obj)
        {
            return obj switch
            {
                CalloutSourceType.CustomText => CalloutSourceTypeData.CustomText,
                CalloutSourceType.NoteItem => CalloutSourceTypeData.NoteItem,
                CalloutSourceType.BomItem => CalloutSourceTypeData.BomItem,
                CalloutSourceType.ComponentParameter => CalloutSourceTypeData.ComponentParameter,
                _ => CalloutSourceTypeData.CustomText,
            };
        }

        /// <summary>
        /// Maps the four stored members back by name. Anything else throws Exception naming the
        /// value, so a stored source type with no arm here makes the read fail rather than silently
        /// becoming custom text.
        /// </summary>
        public static CalloutSourceType ToObject(this CalloutSourceTypeData data)
        {
            switch (data)
            {
                case CalloutSourceTypeData.CustomText:
                    return CalloutSourceType.CustomText;
                case CalloutSourceTypeData.NoteItem:
                    return CalloutSourceType.NoteItem;
                case CalloutSourceTypeData.BomItem:
                    return CalloutSourceType.BomItem;
                case CalloutSourceTypeData.ComponentParameter:
                    return CalloutSourceType.ComponentParameter;
                default: throw new Exception("Unknown value: "+data.ToString());
            }
        }

    }
}
