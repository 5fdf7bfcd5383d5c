/*
 * Turns a board's variant definitions into component types with components for the board model,
 * and reads and writes single component variations as comma-separated text. BoardVariants holds a
 * library of alternate component types plus the variants; ConvertToBoardComponents walks each
 * variation of each variant, adds a component to a not-fitted type or to the matching library
 * type, then yields those types. Alternate components get a variant marker appended to their
 * designator, which VariantNameFromReference and ExtractDesignatorFromReference split off again.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    public class BoardVariants
    {
        public List<BoardComponentType> ComponentTypeVariantLibrary { get; set; }
        public IEnumerable<BoardVariant> Variants { get; set; }

        /// <summary>
        /// Variants written before variants had unique ids: none of them can be chosen by id.
        /// </summary>
        public bool IsLegacyVariantsCollection => Variants != null && Variants.Any(v => string.IsNullOrEmpty(v.UniqueId));

        public BoardVariants()
        {
            ComponentTypeVariantLibrary = new List<BoardComponentType>();
        }

        /// <summary>
        /// Splits at the first occurrence of the marker: the text before it becomes id, the text
        /// after it variantName, and the result is true; "R1@VARIANT[Low" gives id "R1" and
        /// variantName "Low", with no closing bracket expected, matching what MakeBoardComponent
        /// writes. Without the marker both outputs stay empty and the result is false.
        /// </summary>
        public static bool VariantNameFromReference(string componentReference, out string variantName, out string id)
        {
            variantName = "";
            id = "";
            if (componentReference.Contains(VPREFIX))
            {
                var index = componentReference.IndexOf(VPREFIX);
                variantName = componentReference.Substring(index + VPREFIX.Length);
                id = componentReference.Substring(0, index);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Null stays null, a marked reference loses its variant suffix, and any other reference
        /// comes back unchanged.
        /// </summary>
        public static string ExtractDesignatorFromReference(string componentReference)
        {
            if (componentReference == null)
            {
                return null;
            }
            string variant;
            string id;
            if (VariantNameFromReference(componentReference, out variant, out id))
            {
                return id;
            }
            return componentReference;
        }

        /// <summary>
        /// Lazily yields one model data entry per library type, in library order, read from its
        /// body shape.
        /// </summary>
        public IEnumerable<Board3dBodyModelData> Alternate3DModelsData()
        {
            return ComponentTypeVariantLibrary.Select((t) => { return t.BodyShape.ModelData; });
        }

        private const string NotFittedComponentTypeId = "Not_Fitted_in_Variant";
        private const string FittedComponentTypeId = "Fitted_in_Variant";

        /// <summary>
        /// Runs as an iterator, so nothing happens until the result is enumerated, and Variants and
        /// each variant's Variations must be non-null by then. Components are added to the library
        /// types themselves; the existence check keeps a second enumeration from adding the same
        /// variant and designator twice, while the two special types are rebuilt each time.
        /// </summary>
        public IEnumerable<BoardComponentType> ConvertToBoardComponents()
        {
            //convert variation models and get list of component types with some special ids representing not fitted in variations and fitted in variations.
            var notFittedtComponentType = new BoardComponentType()
            {
                Id = NotFittedComponentTypeId
            };
            var fittedComponentType = new BoardComponentType()
            {
                Id = FittedComponentTypeId
            };
            foreach (var variant in this.Variants)
            {
                foreach (var variation in variant.Variations)
                {
                    // Only Alternate components get the variant marker, so one designator placed
                    // in several variants stays distinct within a library type.
                    bool makeUnique = false;
                    BoardComponentType variationComponentType = null;
                    switch (variation.VariantKind)
                    {
                        case ComponentVariation.Kind.NotFitted:
                            {
                                variationComponentType = notFittedtComponentType;
                                break;
                            }
                        case ComponentVariation.Kind.Alternate:
                            {
                                // An Alternate whose ComponentTypeId matches no library type
                                // leaves this null, and the variation is dropped.
                                variationComponentType = ComponentTypeVariantLibrary.FirstOrDefault((ct) =>
                                {
                                    return ct.Id == variation.ComponentTypeId;
                                });
                                makeUnique = true;
                                break;
                            }
                        case ComponentVariation.Kind.Fitted:
                            {
                                //Keep variationComponentType null - skip it
                                break;
                            }
                    }

                    if (variationComponentType != null)
                    {
                        // Present means same variant name and same designator once any variant
                        // marker is stripped, e.g. "R1@VARIANT[Low" in variant "Low" matches
                        // designator "R1".
                        var exist = variationComponentType.Components.Any((c) => {
                            return c.VariantName == variant.Name && ExtractDesignatorFromReference(c.Designator) == variation.Designator;
                        });
                        if (!exist)
                        {
                            variationComponentType.Components.Add(MakeBoardComponent(variation, variant, variationComponentType, makeUnique));
                        }
                    }
                }
            }
            yield return notFittedtComponentType;
            yield return fittedComponentType;
            foreach (var componentType in ComponentTypeVariantLibrary)
            {
                yield return componentType;
            }
        }
        private const string VPREFIX = "@VARIANT[";
        /// <summary>
        /// Id joins type id and plain designator, e.g. "Not_Fitted_in_Variant_R1", so it repeats
        /// across variants for one type and designator; VariantName tells those apart.
        /// </summary>
        private BoardComponent MakeBoardComponent(ComponentVariation componentVariation, BoardVariant boardVariant, BoardComponentType componentType, bool alt)
        {
            return new BoardComponent()
            {
                ComponentType = componentType,
                Designator = componentVariation.Designator + (!alt ? "" : VPREFIX + boardVariant.Name),
                Id = componentType.Id + "_" + componentVariation.Designator,
                VariantName = boardVariant.Name,
                IsFree3DBody = false,
                Location = componentVariation.Location,
                Rotation = componentVariation.Rotation,
                Placement = componentVariation.Placement,
                Free3DBody_RotationX = 0,
                Free3DBody_RotationY = 0,
                Free3DBody_RotationZ = 0,
                Free3DBody_StandoffHeight = 0
            };
        }
    }

    public class BoardVariant
    {
        /// <summary>The variant's id in the ECAD design (a design names its chosen variant by it).</summary>
        public string UniqueId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public IEnumerable<ComponentVariation> Variations { get; set; }

        /// <summary>
        /// Project parameters (name, value) this variant sets over the design's own.
        /// </summary>
        public System.Tuple<string, string>[] Properties { get; set; }
    }

    public class ComponentVariation
    {
        public string Designator { get; set; }

        public enum Kind
        {
            Fitted,
            NotFitted,
            Alternate
        }

        public Kind VariantKind { get; set; }

        public string ComponentTypeId { get; set; }

        public BoardPoint Location { get; set; }

        public double Rotation { get; set; }

        public BoardComponentPlacement Placement { get; set; }

        /// <summary>
        /// Expects seven comma-separated fields: designator, component type id, kind, X, Y,
        /// rotation, placement; empty input or another field count gives null, so a comma inside a
        /// designator makes the line unreadable. A field that fails to parse keeps its default,
        /// e.g. an unknown kind leaves Fitted, the enum's first member.
        /// </summary>
        public static ComponentVariation LoadFromString(string data)
        {
            if (string.IsNullOrEmpty(data))
                return null;
            var fields = data.Split(',');
            if (fields.Length != 7)
                return null;

            ComponentVariation result = new ComponentVariation();
            result.Designator = fields[0];
            result.ComponentTypeId = fields[1];
            Kind k;
            if (Enum.TryParse<Kind>(fields[2], out k))
            {
                result.VariantKind = k;
            }
            int x, y;
            if (Int32.TryParse(fields[3], out x) && Int32.TryParse(fields[4], out y))
            {
                // If X or Y fails, Location stays unset as a whole; the third coordinate is always
                // 0.
                result.Location = new BoardPoint(x, y, 0);
            }
            double r;
            if (Double.TryParse(fields[5], NumberStyles.Float, CultureInfo.InvariantCulture, out r))
            {
                result.Rotation = r;
            }
            BoardComponentPlacement p;
            if (Enum.TryParse<BoardComponentPlacement>(fields[6], out p))
            {
                result.Placement = p;
            }
            return result;
        }

        /// <summary>
        /// Writes fields in the order LoadFromString reads them; the invariant culture keeps a
        /// decimal point in the rotation, so a local decimal comma cannot add an eighth field.
        /// </summary>
        public string SaveToString()
        {
            return Designator + "," +
                ComponentTypeId + "," +
                VariantKind.ToString() + "," +
                Location.X.ToString() + "," +
                Location.Y.ToString() + "," +
                Rotation.ToString(CultureInfo.InvariantCulture) + "," +
                Placement.DeclaredName();
        }
    }
}
