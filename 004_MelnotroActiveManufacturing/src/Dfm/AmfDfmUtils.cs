/*
 * Checks design spec items against the DFM rules of a fab profile and collects one violation
 * record for each suspect and rule pair that fails. ValidateDesignSpecs pairs every suspect with
 * every rule. Validate first decides whether the rule applies at all by matching element, layer
 * kind and thickness, then dispatches on the rule's interface to a type-specific check. Thickness
 * comes either from the layers of the stack, where a non-empty stackup override takes precedence
 * over the board's own layers, or from the board thickness for vias and annular rings. All bounds
 * end in ValidateRange, where a missing rule bound imposes no limit.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries.ActiveManufacturingLibrary;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Data.XLibraries.MaterialLibrary;

namespace Melnotro.ActiveManufacturing.Dfm
{
    /// <summary>
    ///     Utility class defining DFM validation algorithms in a reusable fashion.
    /// </summary>
    public static class AmfDfmUtils
    {
        #region constants

        /// <summary>
        /// Margin of one micrometre that widens every length rule bound: a minimum is lowered and a
        /// maximum raised by this amount before comparing.
        /// </summary>
        private static readonly LengthValue LengthTolerance = new LengthValue(1.0e-3, LengthUnit.Millimeter);

        #endregion

        #region static methods

        /// <summary>
        ///     Method to validate a list of (suspect) design spec items against a set of DFM rules (a fab profile).
        /// </summary>
        public static IReadOnlyList<AmfDfmRuleViolation> ValidateDesignSpecs(
            IEnumerable<IAmfDesignSpecItemBase> suspects,
            IAmfFabProfile fabProfile,
            IAmfPcbInfo pcbInfo,
            IAmfStackupTemplate layerStackOverride = null
            )
        {
            // Violations accumulate in suspect order, then rule order; a rule that does not apply
            // or that passes adds nothing, so no suspects gives an empty list.
            var result = new List<AmfDfmRuleViolation>();
            foreach (var suspect in suspects)
            {
                // The rule query is lazy and is re-enumerated for every suspect, reading each
                // reference's Entity again each time.
                var rules = fabProfile.Rules.Select(x => x.Entity);
                foreach (var rule in rules)
                {
                    IEnumerable<IAmfDfmRuleBase> violatedRules;
                    // Validate returns false only after putting the failing rule into
                    // violatedRules, so this adds at most one violation per suspect and rule; the
                    // unbraced if governs the whole foreach.
                    if (!Validate(suspect, rule, pcbInfo, layerStackOverride, out violatedRules))
                    foreach (var violatedRule in violatedRules)
                    {
                        result.Add(new AmfDfmRuleViolation(suspect, violatedRule));
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns true both when the rule does not apply to the suspect and when it applies and is
        /// met; false means it applies and is broken, and only then does violatedRules hold that
        /// one rule.
        /// </summary>
        private static bool Validate(IAmfDesignSpecItemBase suspect, IAmfDfmRuleBase rule,
            IAmfPcbInfo pcbInfo, IAmfStackupTemplate layerStackOverride, out IEnumerable<IAmfDfmRuleBase> violatedRules)
        {
            var returings = new List<IAmfDfmRuleBase>();
            violatedRules = returings;

            // Items without a layer count as whole-board items, so in IsCompatibleLayers such a
            // suspect only matches rules whose layer is Board.
            var layer = EAmfPcbTopologyLayerKind.Board;
            var layeredSuspect = suspect as IAmfDesignSpecItemByLayerBase;
            if (layeredSuspect != null)
            {
                layer = layeredSuspect.Layer;
            }

            DimValue? suspectThicknessMin;
            DimValue? suspectThicknessMax;
            // Suspect thickness only decides applicability: a rule with ThicknessMin 0.2 mm is
            // skipped for a layer set whose thinnest foil is 0.035 mm, and is also skipped when
            // the suspect has no thickness at all.
            GetThickness(suspect, pcbInfo, out suspectThicknessMin, out suspectThicknessMax, layerStackOverride);

            // Applicability checks run in the order element, layer, thickness; failing any of them
            // returns true, meaning not applicable rather than satisfied.
            if (!IsCompatibleElements(suspect.Element, rule.Element))
                return true;

            if (!IsCompatibleLayers(layer, rule.Layer))
                return true;

            if (!IsCompatibleThickness(suspectThicknessMin, suspectThicknessMax, rule.ThicknessMin, rule.ThicknessMax))
                return true;

            bool isValid;

            // The first interface in this chain that the rule implements picks the check, so a
            // rule implementing several is only tested by the earliest one.
            var annularRingRule = rule as IAmfDfmAnnularRingRule;
            if (annularRingRule != null)
            {
                isValid = ValidateAnnularRingRule(suspect, annularRingRule, pcbInfo, layerStackOverride);
            }
            else
            {
                var aspectRatioRule = rule as IAmfDfmHoleAspectRatioRule;
                if (aspectRatioRule != null)
                {
                    isValid = ValidateAspectRatioRule(suspect, aspectRatioRule, pcbInfo, layerStackOverride);
                }
                else
                {
                    var clearanceRule = rule as IAmfDfmClearanceRule;
                    if (clearanceRule != null)
                    {
                        isValid = ValidateClearanceRule(suspect, clearanceRule, pcbInfo, layerStackOverride);
                    }
                    else
                    {
                        var expansionRule = rule as IAmfDfmExpansionRule;
                        if (expansionRule != null)
                        {
                            isValid = ValidateExpansionRule(suspect, expansionRule, pcbInfo, layerStackOverride);
                        }
                        else
                        {
                            var sliverRule = rule as IAmfDfmSliverRule;
                            if (sliverRule != null)
                            {
                                isValid = ValidateSliverRule(suspect, sliverRule, pcbInfo, layerStackOverride);
                            }
                            else
                            {
                                var widthRule = rule as IAmfDfmWidthRule;
                                if (widthRule != null)
                                {
                                    isValid = ValidateWidthRule(suspect, widthRule, pcbInfo, layerStackOverride);
                                }
                                else
                                {
                                    var holeSizeRule = rule as IAmfDfmHoleSizeRule;
                                    if (holeSizeRule != null)
                                    {
                                        isValid = ValidateHoleSizeRule(suspect, holeSizeRule, pcbInfo,
                                            layerStackOverride);
                                    }
                                    else
                                    {
                                        var thicknessRule = rule as IAmfDfmThicknessRule;
                                        if (thicknessRule != null)
                                        {
                                            isValid = ValidateThicknessRule(suspect, thicknessRule, pcbInfo,
                                                layerStackOverride);
                                        }
                                        else
                                        {
                                            // An unrecognised rule type throws out of
                                            // ValidateDesignSpecs as a whole, discarding
                                            // violations found so far; the message uses the type's
                                            // display name when a type is present, else its id.
                                            throw new Exception("Unknown DFM condition type: " +
                                                                (rule.Type?.ActualDisplayName ??
                                                                 rule.TypeId.ToString()));
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            if (!isValid)
            {
                returings.Add(rule);
            }
            return isValid;
        }

        /// <summary>
        /// Layered items take their thickness range from the stack layers of their layer kind;
        /// other items derive it from their element, which yields a value only for vias and annular
        /// rings.
        /// </summary>
        private static void GetThickness(IAmfDesignSpecItemBase suspect, IAmfPcbInfo pcbInfo,
            out DimValue? thicknessMin, out DimValue? thicknessMax, IAmfStackupTemplate layerStackOverride)
        {
            var layeredSuspect = suspect as IAmfDesignSpecItemByLayerBase;
            if (layeredSuspect != null)
            {
                GetLayerThickness(layeredSuspect.Layer, pcbInfo, out thicknessMin, out thicknessMax, layerStackOverride);
            }
            else
            {
                GetElementThickness(suspect.Element, pcbInfo, out thicknessMin, out thicknessMax);
            }
        }

        /// <summary>
        /// Items that are not annular ring specs pass unchecked. Only the rule minimum is enforced
        /// here; the suspect minimum must reach it and the rule has no maximum in this comparison.
        /// </summary>
        private static bool ValidateAnnularRingRule(IAmfDesignSpecItemBase suspect, IAmfDfmAnnularRingRule rule,
            IAmfPcbInfo pcbInfo, IAmfStackupTemplate layerStackOverride)
        {
            var suspectAr = suspect as IAmfDesignSpecAnnularRing;
            if (suspectAr == null)
                return true;
            if (suspect.Element != rule.Element)
                return true;

            return ValidateRange(suspectAr.Min, suspectAr.Max, rule.Min, null);
        }

        private static bool ValidateAspectRatioRule(IAmfDesignSpecItemBase suspect, IAmfDfmHoleAspectRatioRule rule,
            IAmfPcbInfo pcbInfo,
            IAmfStackupTemplate layerStackOverride)
        {
            var suspectAspectRatio = suspect as IAmfDesignSpecAspectRatio;
            if (suspectAspectRatio == null)
                return true;
            if (suspect.Element != rule.Element)
                return true;


            // Ratios are parsed from text into doubles, so the double overload of ValidateRange
            // runs and no length tolerance applies; an unparsable rule bound becomes null and
            // imposes no limit, while an unparsable suspect value fails any bound the rule sets.
            var suspectMin = RatioFromString(suspectAspectRatio.Min);
            var suspectMax = RatioFromString(suspectAspectRatio.Max);
            var subjectMin = RatioFromString(rule.Min);
            var subjectMax = RatioFromString(rule.Max);
            return ValidateRange(suspectMin, suspectMax, subjectMin, subjectMax);
        }

        private static bool ValidateClearanceRule(IAmfDesignSpecItemBase suspect, IAmfDfmClearanceRule rule,
            IAmfPcbInfo pcbInfo,
            IAmfStackupTemplate layerStackOverride)
        {
            var suspectClearance = suspect as IAmfDesignSpecClearance;
            if (suspectClearance == null)
                return true;
            if (suspect.Element != rule.Element)
                return true;

            // Minimum-only check: the suspect's Min is compared against the rule's Min, and
            // neither side's maximum plays a part.
            return ValidateRange(suspectClearance.Min, null, rule.Min, null);
        }

        private static bool ValidateExpansionRule(IAmfDesignSpecItemBase suspect, IAmfDfmExpansionRule rule,
            IAmfPcbInfo pcbInfo,
            IAmfStackupTemplate layerStackOverride)
        {
            var suspectExpansion = suspect as IAmfDesignSpecExpansion;
            if (suspectExpansion == null)
                return true;
            if (suspect.Element != rule.Element)
                return true;

            // Same minimum-only comparison as for clearance, applied to expansion specs.
            return ValidateRange(suspectExpansion.Min, null, rule.Min, null);
        }

        private static bool ValidateSliverRule(IAmfDesignSpecItemBase suspect, IAmfDfmSliverRule rule,
            IAmfPcbInfo pcbInfo,
            IAmfStackupTemplate layerStackOverride)
        {
            var suspectSliver = suspect as IAmfDesignSpecSliver;
            if (suspectSliver == null)
                return true;
            if (suspect.Element != rule.Element)
                return true;

            // Same minimum-only comparison, applied to sliver specs.
            return ValidateRange(suspectSliver.Min, null, rule.Min, null);
        }

        private static bool ValidateWidthRule(IAmfDesignSpecItemBase suspect, IAmfDfmWidthRule rule,
            IAmfPcbInfo pcbInfo,
            IAmfStackupTemplate layerStackOverride)
        {
            var suspectWidth = suspect as IAmfDesignSpecWidth;
            if (suspectWidth == null)
                return true;
            if (suspect.Element != rule.Element)
                return true;

            // Both bounds are checked, suspect Min at or above rule Min and suspect Max at or
            // below rule Max, each skipped when the rule leaves it empty.
            return ValidateRange(suspectWidth.Min, suspectWidth.Max, rule.Min, rule.Max);
        }

        private static bool ValidateHoleSizeRule(IAmfDesignSpecItemBase suspect, IAmfDfmHoleSizeRule rule,
            IAmfPcbInfo pcbInfo,
            IAmfStackupTemplate layerStackOverride)
        {
            // Hole size rules read the suspect through the width spec interface, so only width
            // specs are compared against them and any other item passes.
            var suspectHoleSize = suspect as IAmfDesignSpecWidth;
            if (suspectHoleSize == null)
                return true;
            if (suspect.Element != rule.Element)
                return true;

            return ValidateRange(suspectHoleSize.Min, suspectHoleSize.Max, rule.Min, rule.Max);
        }

        private static bool ValidateThicknessRule(IAmfDesignSpecItemBase suspect, IAmfDfmThicknessRule rule,
            IAmfPcbInfo pcbInfo,
            IAmfStackupTemplate layerStackOverride)
        {
            // Unlike the other checks this needs no particular spec interface: any item of the
            // rule's element is measured through GetThickness, and an item with no derivable
            // thickness fails whenever the rule sets a bound.
            if (suspect.Element != rule.Element)
                return true;

            DimValue? suspectThicknessMin;
            DimValue? suspectThicknessMax;
            GetThickness(suspect, pcbInfo, out suspectThicknessMin, out suspectThicknessMax, layerStackOverride);
            return ValidateRange(suspectThicknessMin, suspectThicknessMax, rule.Min, rule.Max);
        }

        private static void GetLayerThickness(EAmfPcbTopologyLayerKind layer, IAmfPcbInfo pcbInfo,
            out DimValue? min, out DimValue? max, IAmfStackupTemplate layerStackOverride)
        {
            // Classifies a board layer by its own LayerType or a library material by its material
            // interface; anything else is Unknown and is picked up only by the Board selection.
            Func<IEntity, EAmfPcbLayerType> getLayerType = e =>
            {
                IAmfPcbLayer typedLayer = e as IAmfPcbLayer;
                if (typedLayer != null)
                {
                    return typedLayer.LayerType;
                }
                if (e is ICoreLayerMaterial)
                {
                    return EAmfPcbLayerType.Core;
                }
                if (e is IPrepregLayerMaterial)
                {
                    return EAmfPcbLayerType.Prepreg;
                }
                if (e is IFoilLayerMaterial)
                {
                    return EAmfPcbLayerType.CopperFoil;
                }
                if (e is ISoldermaskLayerMaterial)
                {
                    return EAmfPcbLayerType.Soldermask;
                }
                if (e is ISilkscreenLayerMaterial)
                {
                    return EAmfPcbLayerType.Legend;
                }
                if (e is ICopperPlatingLayerMaterial)
                {
                    return EAmfPcbLayerType.CopperPlating;
                }
                return EAmfPcbLayerType.Unknown;
            };

            // Entities that are neither board layers nor layer materials count as zero thick,
            // which pulls the Board minimum down to zero when such an entity is in the stack.
            Func<IEntity, LengthValue> getLayerThickness = e =>
            {
                var typedLayer = e as IAmfPcbLayer;
                if (typedLayer != null)
                {
                    return typedLayer.Thickness;
                }
                var typedLayerMaterial = e as IPcbLayerMaterial;
                if (typedLayerMaterial != null)
                {
                    return typedLayerMaterial.Thickness;
                }
                return LengthValue.Zero;
            };

            // The override replaces the board's layers only when it has at least one layer; a null
            // override, null layer list or empty list falls back to pcbInfo.Layers.
            var layersToCheck =
                layerStackOverride?.Layers != null && layerStackOverride.Layers.Count > 0
                    ? layerStackOverride.Layers.Select(x => x.Entity).ToList()
                    : pcbInfo.Layers.Select(x => x.Entity).ToList();

            // These queries are lazy, so only the one selected below is evaluated, and it is
            // re-evaluated on each Count, Min and Max pass.
            var foils = layersToCheck.Where(x => getLayerType(x) == EAmfPcbLayerType.CopperFoil);
            var dielectrics = layersToCheck.Where(x =>
                getLayerType(x) == EAmfPcbLayerType.Core || getLayerType(x) == EAmfPcbLayerType.Prepreg);
            var cores = layersToCheck.Where(x => getLayerType(x) == EAmfPcbLayerType.Core);
            var prepregs = layersToCheck.Where(x => getLayerType(x) == EAmfPcbLayerType.Prepreg);
            var soldermasks = layersToCheck.Where(x => getLayerType(x) == EAmfPcbLayerType.Soldermask);
            var silkscreen = layersToCheck.Where(x => getLayerType(x) == EAmfPcbLayerType.Legend);
            var plating = layersToCheck.Where(x => getLayerType(x) == EAmfPcbLayerType.CopperPlating);

            IEnumerable<IEntity> layersFiltered;
            switch (layer)
            {
                case EAmfPcbTopologyLayerKind.Board:
                    layersFiltered = layersToCheck;
                    break;

                case EAmfPcbTopologyLayerKind.Plating:
                    layersFiltered = foils;
                    break;

                case EAmfPcbTopologyLayerKind.Buildup:
                    // Buildup layers are the outermost foils in stack order: foils A, B, C, D give
                    // A and D, and Distinct keeps a single-foil stack from listing that foil
                    // twice.
                    layersFiltered = foils.Take(1).Concat(foils.Reverse().Take(1)).Distinct();
                    break;

                case EAmfPcbTopologyLayerKind.Inner:
                    var foilsCount = foils.Count();
                    // Inner foils lie between the outermost two: with four foils this skips the
                    // first and takes two, giving the second and third; with two or fewer, Max
                    // keeps the count at zero and the result is empty.
                    layersFiltered = foils.Skip(1).Take(Math.Max(0, foilsCount - 2));
                    break;

                case EAmfPcbTopologyLayerKind.Dielectric:
                    layersFiltered = dielectrics;
                    break;

                case EAmfPcbTopologyLayerKind.Core:
                    layersFiltered = cores;
                    break;

                case EAmfPcbTopologyLayerKind.Prepreg:
                    layersFiltered = prepregs;
                    break;

                case EAmfPcbTopologyLayerKind.Soldermask:
                    layersFiltered = soldermasks;
                    break;

                case EAmfPcbTopologyLayerKind.Legend:
                    layersFiltered = silkscreen;
                    break;

                case EAmfPcbTopologyLayerKind.PlatingAll:
                    layersFiltered = plating;
                    break;

                // Layer kinds not listed select nothing, which leads to a null thickness range
                // below.
                default:
                    layersFiltered = new IAmfPcbLayer[0];
                    break;
            }

            // No matching layers yields null bounds instead of taking Min and Max of an empty
            // sequence; Validate then treats any rule with a thickness bound as not applicable,
            // and a thickness rule with a bound as violated.
            if (layersFiltered.Count() == 0)
            {
                min = null;
                max = null;
                return;
            }

            // The range spans the thinnest and thickest single layer in the selection, not a
            // summed thickness: foils of 0.035 and 0.07 mm give 0.035 to 0.07 mm.
            min = (DimValue)layersFiltered.Min(x => getLayerThickness(x));
            max = (DimValue)layersFiltered.Max(x => getLayerThickness(x));
        }

        /// <summary>
        /// Only vias and both annular ring kinds have a thickness here, taking the board thickness
        /// as both ends of the range; every other element gets null bounds.
        /// </summary>
        private static void GetElementThickness(EAmfPcbTopologyElement element, IAmfPcbInfo pcbInfo,
            out DimValue? min, out DimValue? max)
        {
            switch (element)
            {
                case EAmfPcbTopologyElement.Via:
                case EAmfPcbTopologyElement.NpAnnularRing:
                case EAmfPcbTopologyElement.SpAnnularRing:
                    min = (DimValue)pcbInfo.Thickness;
                    max = (DimValue)pcbInfo.Thickness;
                    break;

                default:
                    min = null;
                    max = null;
                    break;
            }
        }

        private static bool IsCompatibleElements(EAmfPcbTopologyElement suspect, EAmfPcbTopologyElement subject)
        {
            // Elements must be equal; there is no family matching as there is for layers.
            return suspect == subject;
        }

        /// <summary>
        /// A Board rule applies to any suspect layer, an exact match always applies, and a Plating
        /// rule also covers Inner and Buildup suspects; the reverse does not hold, so a Plating
        /// suspect does not match an Inner rule.
        /// </summary>
        private static bool IsCompatibleLayers(EAmfPcbTopologyLayerKind suspect, EAmfPcbTopologyLayerKind subject)
        {
            return subject == EAmfPcbTopologyLayerKind.Board
                || suspect == subject
                || ((subject == EAmfPcbTopologyLayerKind.Plating)
                    && ((suspect == EAmfPcbTopologyLayerKind.Inner)
                        || (suspect == EAmfPcbTopologyLayerKind.Buildup)
                    ))
                ;
        }

        private static bool IsCompatibleMaterials(IEnumerable<EntityReference<IPcbLayerMaterial>> suspect,
            IEnumerable<EntityReference<IPcbLayerMaterial>> subject)
        {
            if (subject == null)
                return true;
            if (!subject.Any())
                return true;
            if (suspect == null)
                return false;
            if (!suspect.Any())
                return false;

            return suspect.Intersect(subject).Any();
        }

        /// <summary>
        /// Applicability by thickness reuses the range check: the suspect's thickness span must lie
        /// inside the rule's span, within the length tolerance.
        /// </summary>
        private static bool IsCompatibleThickness(DimValue? suspectMin, DimValue? suspectMax, DimValue? subjectMin,
            DimValue? subjectMax)
        {
            return ValidateRange(suspectMin, suspectMax, subjectMin, subjectMax);
        }

        /// <summary>
        /// A missing rule bound imposes no limit, but a present bound with a missing suspect value
        /// fails. Comparisons are exact: a rule minimum of 6 accepts a suspect minimum of 6 and
        /// rejects 5.99.
        /// </summary>
        private static bool ValidateRange(double? suspectMin, double? suspectMax, double? subjectMin, double? subjectMax)
        {
            return
                (//suspect min >= subjectMin
                    (!subjectMin.HasValue) ||
                    (suspectMin.HasValue && suspectMin.Value >= subjectMin.Value)
                )
                &&
                (//suspect max <= subjectMax
                    (!subjectMax.HasValue) ||
                    (suspectMax.HasValue && suspectMax.Value <= subjectMax.Value)
                );
        }

        /// <summary>
        /// Same null handling as the double overload, with each rule bound widened by
        /// LengthTolerance: a rule minimum of 0.1 mm accepts a suspect minimum of 0.0995 mm because
        /// the limit becomes 0.099 mm.
        /// </summary>
        private static bool ValidateRange(DimValue? suspectMin, DimValue? suspectMax, DimValue? subjectMin,
            DimValue? subjectMax)
        {
            //small differences might exist when comparing a.k.a. "0.100" mm and "0.1" mm, 
            //this can lead to unwanted policy violations, therefore a small safety margin is added
            return
                (//suspect min >= subjectMin
                    (!subjectMin.HasValue) ||
                    (suspectMin.HasValue && suspectMin.Value >= (subjectMin.Value - (DimValue)LengthTolerance))
                )
                &&
                (//suspect max <= subjectMax
                    (!subjectMax.HasValue) ||
                    (suspectMax.HasValue && suspectMax.Value <= (subjectMax.Value + (DimValue)LengthTolerance))
                );
        }

        /// <summary>
        /// Turns "a:b" or a single number into a/b: "8:1" gives 8, "10" gives 10 and "2,5:1" gives
        /// 2.5 because commas become decimal points; null, empty or unparsable text and a zero
        /// divisor give null, and parts after the second are ignored.
        /// </summary>
        private static double? RatioFromString(string ratioStr)
        {
            var parts = (ratioStr ?? String.Empty).Replace(",", ".").Split(':');
            double a;
            double b = 1;
            // Invariant culture with NumberStyles.Float accepts signs, surrounding spaces, a
            // decimal point and exponents, so "1e1" gives 10, but rejects thousands separators.
            if (!double.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out a))
                return null;
            if (parts.Length > 1)
            {
                if (!(double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out b) && (b != 0)))
                    return null;
            }
            return a/b;
        }

        #endregion
    }
}
