/*
 * Builds the shared shape dictionary of an IPC-2581 document. CreateDictionaryStandard sets the
 * dictionary's units from the global dimension style. AddStandardShape parses each shape into its
 * IPC-2581 primitive once and records it in two places: the dictionary's entry list and a
 * per-dictionary cache held by ParseArguments. GetEntryStandard reads back from that same cache,
 * so it only finds ids that AddStandardShape returned for the same dictionary and arguments.
 */
using Melnotro.Ipc2581.Ipc2581Processing.RevB.Data;
using Melnotro.Ipc2581.PcbProcessing.Objects.Shapes;
using System;
using System.Collections.Generic;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Extensions
{
    /// <summary>
    /// Pcb: The best way to store shapes and assign them to other elements like Features.
    /// The Data module contains a Dictionary Standard that holds Shapes such as Circle, RectCenter, Contour,..
    /// Check IPC2581RevB specification - 7.2.2.1 DICTIONARY_STANDARD Nested Elements section.
    /// </summary>
    public static class DictionaryStandardExtensions
    {
        public static DictionaryStandardType CreateDictionaryStandard()
        {
            DictionaryStandardType dictionaryStandard = new DictionaryStandardType();

            // Metric maps to millimetres and imperial to inches; any other style throws, so no
            // dictionary is created without units.
            switch (InternalMeasure.DimensionStyle)
            {
                case EDimensionStyle.Metric:
                    dictionaryStandard.Units = UnitsType.Millimeter;
                    break;
                case EDimensionStyle.Imperial:
                    dictionaryStandard.Units = UnitsType.Inch;
                    break;
                default:
                    throw new Exception(string.Format("Unexpected dimension style: {0}", InternalMeasure.DimensionStyle));
            }

            return dictionaryStandard;
        }

        /// <summary>
        /// Creates the entry list when it is null and stores it on the dictionary, so later
        /// additions stay on it.
        /// </summary>
        public static List<EntryStandardType> SafeGetEntryStandards(this DictionaryStandardType owner)
        {
            List<EntryStandardType> items = owner.EntryStandards;
            if (items == null)
            {
                items = new List<EntryStandardType>();
                owner.EntryStandards = items;
            }
            return items;
        }

        /// <returns>returns shape id.</returns>
        public static string AddStandardShape(this DictionaryStandardType owner, ParseArguments args, IStandard shape)
        {
            if(shape == null)
            {
                throw new ArgumentNullException("shape");
            }

            // key is case insensitive - IPS2581 specification.
            string id = shape.Name.ToUpper();

            // The cache is keyed by this dictionary, so ids are unique per dictionary. A later
            // shape whose upper-cased name matches an existing id, such as "c10" after "C10", gets
            // that id back without being parsed or added as a new entry.
            Dictionary<string, EntryStandardType> cache = args.GetCache<string, EntryStandardType>(owner);

            // Polygons ignore their own name and take an id built from the counter in args, such
            // as POLYLINE_3, so they are never merged by name.
            if(shape is Polygon)
            {
                // "POLY..." name is reserved for polylines - IPS2581 specification (section 9.7)
                // create unique name.
                id = string.Format("POLYLINE_{0}", args.GetIncrementedPolylineIndex());
            }

            if (!cache.ContainsKey(id))
            {
                object parsedShape = ParseStandardShape(shape);
                EntryStandardType entryStandardType = new EntryStandardType
                {
                    Id = id,
                    StandardPrimitive = parsedShape
                };

                cache.Add(id, entryStandardType);

                owner.SafeGetEntryStandards().Add(entryStandardType);
            }

            return id;
        }

        public static EntryStandardType GetEntryStandard(this DictionaryStandardType owner, ParseArguments args, string key)
        {
            Dictionary<string, EntryStandardType> cache = args.GetCache<string, EntryStandardType>(owner);
            // Throws KeyNotFoundException when the key was never added to this dictionary's cache.
            // Keys are the upper-cased ids returned by AddStandardShape.
            return cache[key];
        }

        /// <summary>
        /// Type checks run in the order Circle, Rectangle, Slot, Thermal, Polygon, and the first
        /// match decides. Polygons become a contour without cutouts, and any other shape type
        /// throws NotSupportedException.
        /// </summary>
        private static object ParseStandardShape(IStandard shape)
        {
            Circle circle = shape as Circle;
            if (circle != null)
            {
                return circle.Parse();
            }

            Rectangle rect = shape as Rectangle;
            if(rect != null)
            {
                return rect.Parse();
            }

            Slot slot = shape as Slot;
            if(slot != null)
            {
                return slot.Parse();
            }

            Thermal thermal = shape as Thermal;
            if(thermal != null)
            {
                return thermal.Parse();
            }

            Polygon polygon = shape as Polygon;
            if(polygon != null)
            {
                return ContourExtensions.Parse(polygon);
            }

            throw new NotSupportedException(string.Format("{0} shape type is not supported.", shape.GetType()));
        }
    }
}
