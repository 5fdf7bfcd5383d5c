/*
 * Extension methods that keep add-in data on an assembly occurrence by passing one fixed storage
 * name to ParamsStorage, with a parameter name chosen per value. Typed wrappers handle strings,
 * integers, doubles and a boolean. The component type is saved as enum text, variants as one
 * delimited string, and location as four doubles. Two path helpers work in opposite directions:
 * one builds the names from the outermost parent down to an occurrence, and the other follows a
 * list of names down from an occurrence to a nested child.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.Mcad.InventorAddIn.Design;
using Melnotro.Designer.Mcad.InventorAddIn.Enumerations;
using Melnotro.Designer.Mcad.InventorAddIn.Tools;
using Inventor;
using Enum = System.Enum;

namespace Melnotro.Designer.Mcad.InventorAddIn.InventorStorage
{
    public static class ComponentOccurrenceExtension
    {
        /// <summary>
        /// Every accessor in this class passes this storage name to ParamsStorage, so all values
        /// for an occurrence sit together under one name; CollaborationStorageName returns it for
        /// other code.
        /// </summary>
        private const string CollaborationStorageNAME = "MelnotroInventorComponentAttribSet";

        private const string VariantData = "Variant_Data";

        private const string LocationX = "Location_X";

        private const string LocationY = "Location_Y";

        private const string LocationZ = "Location_Z";

        /// <summary>
        /// Each key constant's text is passed as the parameter name, so values written earlier are
        /// found only under this exact spelling.
        /// </summary>
        private const string Rotation = "Loacation_Ang";

        private const string Placement = "Location_Placement";

        public static string CollaborationStorageName()
        {
            return CollaborationStorageNAME;
        }

        public static string GetComponentParameter(this ComponentOccurrence occurrence, string paramName)
        {
            return ParamsStorage.GetParameter(occurrence, CollaborationStorageNAME, paramName);
        }

        public static void SetComponentParameter(this ComponentOccurrence occurrence, string paramName, string value)
        {
            ParamsStorage.SetParameter(occurrence, CollaborationStorageNAME, paramName, value);
        }

        /// <summary>
        /// A missing value comes back from GetValueOrDefault as 0; use GetNullableIntParameter
        /// where 0 must be told apart from absent.
        /// </summary>
        public static int GetIntParameter(this ComponentOccurrence occurrence, string paramName)
        {
            var res = ParamsStorage.GetIntegerParameter(occurrence, CollaborationStorageNAME, paramName);
            return res.GetValueOrDefault();
        }

        public static int? GetNullableIntParameter(this ComponentOccurrence occurrence, string paramName)
        {
            return ParamsStorage.GetIntegerParameter(occurrence, CollaborationStorageNAME, paramName);
        }

        public static void SetIntParameter(this ComponentOccurrence occurrence, string paramName, int value)
        {
            ParamsStorage.SetIntegerParameter(occurrence, CollaborationStorageNAME, paramName, value);
        }

        public static void ClearParameters(this ComponentOccurrence occurrence)
        {
            ParamsStorage.ClearParameters(occurrence, CollaborationStorageNAME);
        }

        public static bool IsLayerComponent(this ComponentOccurrence occurrence)
        {
            return occurrence.GetCollaborationComponentType() == CollaborationComponentType.Layer;
        }

        public static bool IsBoard(this ComponentOccurrence occurrence)
        {
            return occurrence.GetCollaborationComponentType() == CollaborationComponentType.Board;
        }

        /// <summary>
        /// An empty or missing type parameter maps to Undefined before any parsing; other text goes
        /// through StringToEnum, the counterpart of the EnumToString call in
        /// SetCollaborationComponentType.
        /// </summary>
        public static CollaborationComponentType GetCollaborationComponentType(this ComponentOccurrence occurrence)
        {
            var res = occurrence.GetComponentParameter(ParamsStorage.ComponentParameterType);
            if (string.IsNullOrEmpty(res))
            {
                return CollaborationComponentType.Undefined;
            }

            return res.StringToEnum<CollaborationComponentType>();
        }

        /// <summary>
        /// Names are collected upward through ParentOccurrence and then reversed. Example: C inside
        /// B inside top-level A gives A, B, C. A null component yields an empty list.
        /// </summary>
        public static List<string> GetPath(this ComponentOccurrence component)
        {
            var result = new List<string>();
            if (component == null)
            {
                return result;
            }

            result.Add(component.Name);

            for (var parentOccurrence = component.ParentOccurrence; parentOccurrence != null; parentOccurrence = parentOccurrence.ParentOccurrence)
            {
                result.Add(parentOccurrence.Name);
            }

            result.Reverse();
            return result;
        }

        public static void SetCollaborationComponentType(this ComponentOccurrence occurrence, CollaborationComponentType componentType)
        {
            var enumStr = componentType.EnumToString();
            occurrence.SetComponentParameter(ParamsStorage.ComponentParameterType, enumStr);
        }

        /// <summary>
        /// Variants are kept as one string of "id#name" entries joined by '@', e.g. "1#A@2#B". The
        /// first variant is stored alone. A later one is appended only when its exact "id#name"
        /// text does not occur anywhere in the list, which is a substring test rather than an
        /// entry-by-entry compare.
        /// </summary>
        public static void SetComponentVariant(this IInventorComponentProxy occurrence, string variantId, string variantName)
        {
            var variantStr = variantId + "#" + variantName;

            var variantsList = ParamsStorage.GetParameter(occurrence, CollaborationStorageNAME, ParamsStorage.ComponentVariantParameter);
            if (string.IsNullOrEmpty(variantsList))
            {
                ParamsStorage.SetParameter(occurrence, CollaborationStorageNAME, ParamsStorage.ComponentVariantParameter, variantStr);
                return;
            }

            if (variantsList.Contains(variantStr) == false)
            {
                variantsList += "@" + variantStr;
                ParamsStorage.SetParameter(occurrence, CollaborationStorageNAME, ParamsStorage.ComponentVariantParameter, variantsList);
            }
        }

        /// <summary>
        /// Edits the same '@'-joined list that SetComponentVariant builds, reading and writing it
        /// through the proxy's GetProperty and SetProperty.
        /// </summary>
        public static void RemoveComponentVariant(this IInventorComponentProxy component, string variantId)
        {
            var variantsList = component.GetProperty(ParamsStorage.ComponentVariantParameter);
            if (!string.IsNullOrEmpty(variantsList))
            {
                // With no '@' there is a single entry, and the whole list is cleared without
                // comparing it to variantId.
                if (!variantsList.Contains('@'))
                {
                    component.SetProperty(ParamsStorage.ComponentVariantParameter, string.Empty);
                }
                else
                {
                    // Removes the first entry that contains variantId, together with one '@'
                    // separator. Example on "1#A@2#B@3#C": id "2" is at 4 and the next '@' is at
                    // 7, so 4 characters go and "1#A@3#C" remains. Id "3" is at 8 with no '@'
                    // after it, so everything from 7 on goes, leaving "1#A@2#B".
                    var indexOf = variantsList.IndexOf(variantId);
                    if (indexOf >= 0)
                    {
                        var lastIndexOf = variantsList.IndexOf('@', indexOf);
                        var newVar = lastIndexOf >= 0
                            ? variantsList.Remove(indexOf, lastIndexOf - indexOf + 1)
                            : variantsList.Remove(Math.Max(indexOf - 1, 0));

                        component.SetProperty(ParamsStorage.ComponentVariantParameter, newVar);
                    }
                }
            }
        }

        public static void RemoveAllComponentVariants(this ComponentOccurrence occurrence)
        {
            ParamsStorage.SetParameter(occurrence, CollaborationStorageNAME, ParamsStorage.ComponentVariantParameter, string.Empty);
        }

        /// <summary>
        /// Reverses the encoding of SetComponentVariant: "1#A@2#B" gives (1, A) and (2, B). An
        /// entry without '#' becomes a pair whose key and value are both the whole entry.
        /// </summary>
        public static List<KeyValuePair<string, string>> GetComponentVariants(this ComponentOccurrence occurrence)
        {
            var result = new List<KeyValuePair<string, string>>();
            var variantsList = ParamsStorage.GetParameter(occurrence, CollaborationStorageNAME, ParamsStorage.ComponentVariantParameter);
            if (!string.IsNullOrEmpty(variantsList))
            {
                var variants = variantsList.Split('@');
                foreach (var s in variants)
                {
                    var pair = s.Split('#');
                    if (pair.Any())
                    {
                        result.Add(new KeyValuePair<string, string>(pair.First(), pair.Last()));
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Stored as four separate double parameters under the same keys that ReadLocation and
        /// HasLocation read.
        /// </summary>
        public static void WriteLocation(this ComponentOccurrence occurrence, double x, double y, double z, double rotation)
        {
            ParamsStorage.SetDoubleParameter(occurrence, CollaborationStorageNAME, LocationX, x);
            ParamsStorage.SetDoubleParameter(occurrence, CollaborationStorageNAME, LocationY, y);
            ParamsStorage.SetDoubleParameter(occurrence, CollaborationStorageNAME, LocationZ, z);
            ParamsStorage.SetDoubleParameter(occurrence, CollaborationStorageNAME, Rotation, rotation);
        }

        /// <summary>
        /// Any missing coordinate or angle reads as 0, so an absent location looks like the origin
        /// with no rotation here; use HasLocation to check whether one was written.
        /// </summary>
        public static void ReadLocation(this ComponentOccurrence occurrence, out double x, out double y, out double z, out double rotation)
        {
            x = ParamsStorage.GetDoubleParameter(occurrence, CollaborationStorageNAME, LocationX).GetValueOrDefault();
            y = ParamsStorage.GetDoubleParameter(occurrence, CollaborationStorageNAME, LocationY).GetValueOrDefault();
            z = ParamsStorage.GetDoubleParameter(occurrence, CollaborationStorageNAME, LocationZ).GetValueOrDefault();
            rotation = ParamsStorage.GetDoubleParameter(occurrence, CollaborationStorageNAME, Rotation).GetValueOrDefault();
        }

        public static bool IsBottomPlacement(this ComponentOccurrence occurrence)
        {
            return ParamsStorage.GetBooleanParameter(occurrence, CollaborationStorageNAME, Placement);
        }
        public static void SetIsBottomPlacement(this ComponentOccurrence occurrence, bool isBottom)
        {
            ParamsStorage.SetBooleanParameter(occurrence, CollaborationStorageNAME, Placement, isBottom);
        }

        /// <summary>
        /// Only the X key is tested. WriteLocation always writes all four values together, so X
        /// stands for the whole location.
        /// </summary>
        public static bool HasLocation(this ComponentOccurrence occurrence)
        {
            var loc = ParamsStorage.GetDoubleParameter(occurrence, CollaborationStorageNAME, LocationX);
            return loc.HasValue;
        }

        public static string GetDesignator(this ComponentOccurrence occurrence)
        {
            return GetComponentParameter(occurrence, ParamsStorage.ComponentParameterDesignator);
        }

        public static void SetDesignator(this ComponentOccurrence occurrence, string designator)
        {
            SetComponentParameter(occurrence, ParamsStorage.ComponentParameterDesignator, designator);
        }

        /// <summary>
        /// Each step searches the Occurrences of the current definition for the first child whose
        /// Name equals the next entry, using a case-sensitive compare, then recurses with the
        /// remaining names. The list therefore starts at a child of this occurrence, not at the
        /// occurrence itself. Returns null when the occurrence is null, the list is empty, or any
        /// step finds no match.
        /// </summary>
        public static ComponentOccurrence FindComponentByPath(this ComponentOccurrence occurrence, List<string> adressInAssembly)
        {
            if (occurrence == null || !adressInAssembly.Any())
            {
                return null;
            }

            var compDef = occurrence.Definition;
            var comps = compDef.Occurrences;
            var enumerator = comps.GetEnumerator();
            while (enumerator.MoveNext())
            {
                var item = enumerator.Current as ComponentOccurrence;
                if (item.Name.Equals(adressInAssembly.First()))
                {
                    if (adressInAssembly.Count != 1)
                    {
                        return item.FindComponentByPath(adressInAssembly.Skip(1).ToList());
                    }

                    return item;
                }
            }

            return null;
        }
    }
}
