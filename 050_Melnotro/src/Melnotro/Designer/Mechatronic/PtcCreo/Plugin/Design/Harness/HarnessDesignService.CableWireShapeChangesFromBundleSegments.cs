/*
 * Expands bundle segment changes into wire and cable change items, so that wires and cables routed
 * through an added, removed or modified segment are applied again. It also normalises the geometry
 * parameters of a wire. Designators are gathered from both sides of each segment change and from
 * its affected children, and each wire adds its owning cable to the cable set. Items are appended
 * to the caller's change list. SetDefaultWireGeometry checks the length and mass units of a
 * parameter set and logs each distinct warning once. It then fills in thickness and bend radius
 * where they are missing or unparsable, using the design's length unit and falling back to mm.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design.Harness;
using Melnotro.Designer.Mechatronic.Contracts.Harness;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Properties;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design.Harness
{
    internal partial class HarnessDesignService : IHarnessDesignService, IApplicationSpecific, IDeferredHarnessApplyCompletion
    {
        /// <summary>
        /// Appends to allChanges in place and reads it first, so the filtered snapshots taken below
        /// are fixed before any item is added. Items appended here never feed back into the
        /// designator sets. Wires and cables already being added or removed elsewhere in the list
        /// are left alone, so they are not emitted twice.
        /// </summary>
        private void DetectCableWireShapeChangeBasedOnBundleSegmentChanges(IHarnessDesign currentDesign, IHarnessDesign incomingDesign, List<DesignChangeItem> allChanges, bool preserveExistingWireObjects)
        {
            // ToList materialises the segment changes now, because allChanges grows later in this
            // method and a deferred query over it would see the new items.
            var bundleSegmentChanges = allChanges.Where(change =>
                change.ObjectType == DataChangeObjectType.BundleSegment &&
                (change.ChangeType == DataChangeType.Modified ||
                 change.ChangeType == DataChangeType.Added ||
                 change.ChangeType == DataChangeType.Removed))
                .ToList();

            // Returning early also skips the routing log line, so an empty result writes nothing.
            if (!bundleSegmentChanges.Any())
                return; // No bundle segment changes, no wire shape changes needed

            // Get old and new bundle segments
            var oldSegments = bundleSegmentChanges.SelectMany(change => new[]
            {
                change.OldObject as BundleSegment,
                change.NewObject as BundleSegment
            })
                .Where(segment => segment != null)
                .ToList();

            // Wires already added or removed by another change are excluded later; only Modified
            // wire changes still let a wire be re-emitted. The set ignores case, matching the
            // designator comparisons used below.
            var changedWireDesignators = new HashSet<string>(allChanges
                .Where(change => change.ObjectType == DataChangeObjectType.Wire &&
                                 (change.ChangeType == DataChangeType.Added || 
                                  change.ChangeType == DataChangeType.Removed))
                .Select(change => change.ObjectDesignator)
                .Where(designator => !string.IsNullOrEmpty(designator)), StringComparer.OrdinalIgnoreCase);

            // Same rule for cables: a cable that is added or removed is skipped in the cable loop,
            // so it does not get a second Removed and Added pair.
            var changedCableDesignators = new HashSet<string>(allChanges
                .Where(change => change.ObjectType == DataChangeObjectType.Cable &&
                                 (change.ChangeType == DataChangeType.Added ||
                                  change.ChangeType == DataChangeType.Removed))
                .Select(change => change.ObjectDesignator)
                .Where(designator => !string.IsNullOrEmpty(designator)), StringComparer.OrdinalIgnoreCase);

            // Get all wire IDs referenced by the changed bundle segments
            var wireDesignators = new HashSet<string>(oldSegments
                .SelectMany(segment => segment.WireIds ?? new List<string>())
                .Concat(bundleSegmentChanges
                    // Collect child references from any bundle segment change payload (add/remove/modify)
                    .SelectMany(change => change.AffectedChildren ?? new List<DesignatedObject>())
                    .OfType<Wire>()
                    .Select(wire => wire.Designator))
                .Where(designator => !string.IsNullOrEmpty(designator)), StringComparer.OrdinalIgnoreCase);

            // Get all cable IDs referenced by the changed bundle segments
            var cableDesignators = new HashSet<string>(oldSegments
                .SelectMany(segment => segment.CableIds ?? new List<string>())
                .Concat(bundleSegmentChanges
                    // Collect child references from any bundle segment change payload (add/remove/modify)
                    .SelectMany(change => change.AffectedChildren ?? new List<DesignatedObject>())
                    .OfType<Cable>()
                    .Select(cable => cable.Designator))
                .Where(designator => !string.IsNullOrEmpty(designator)), StringComparer.OrdinalIgnoreCase);

            // Both designator sets merge ids from the segments' WireIds and CableIds lists with
            // Wire and Cable children in AffectedChildren. Empty ids are dropped and case is
            // ignored, so "W1" and "w1" count once. This loop lifts each wire to the cable that
            // contains it, so a routed cable core also re-applies its cable.
            foreach (var wireId in wireDesignators)
            {
                // The variable holds a Cable, not a wire. Incoming cables are searched before
                // current ones, so if the wire's owner differs between the designs, the incoming
                // owner wins.
                var wireDesign = (incomingDesign.Cables ?? new List<Cable>())
                    .Concat(currentDesign.Cables ?? new List<Cable>())
                    .FirstOrDefault(cable => (cable.Wires ?? new List<Wire>()).Any(wire =>
                        wire.Designator.Equals(wireId,
                            StringComparison.OrdinalIgnoreCase)));

                // Wires not found inside any cable add nothing here and are only handled by the
                // wire loop.
                if (wireDesign != null)
                {
                    // HashSet.Add ignores a cable already present, for example one listed both
                    // directly and through its wire.
                    cableDesignators.Add(wireDesign.Designator);
                }
            }

            // Logged after the cable set is widened, so the list shows the cables that will
            // actually be re-emitted.
            errorHandlingService.Logger.Info($"[BundleSegmentRouting] changes={bundleSegmentChanges.Count}, " +
                                            $"wires=[{string.Join(",", wireDesignators)}], cables=[{string.Join(",", cableDesignators)}]");

            // Re-emits wires that exist on both sides.
            foreach (var wireId in wireDesignators)
            {
                if (changedWireDesignators.Contains(wireId))
                {
                    continue;
                }

                // A wire that exists only in one design produces no item here, because the pair
                // check below needs both objects.
                var oldWireObject = currentDesign.Wires.FirstOrDefault(wire =>
                    wire.Designator.Equals(wireId, StringComparison.OrdinalIgnoreCase));

                var newWireObject = incomingDesign.Wires.FirstOrDefault(wire =>
                    wire.Designator.Equals(wireId, StringComparison.OrdinalIgnoreCase));

                // Both lookups must succeed; a wire present on only one side is left to whatever
                // change already describes it.
                if (oldWireObject != null && newWireObject != null)
                {
                    // Chooses between keeping the wire object as one Modified item and replacing
                    // it with a Removed and Added pair.
                    if (preserveExistingWireObjects)
                    {
                        // OldObject and NewObject are both set, so a consumer can compare the two
                        // states of the same wire.
                        allChanges.Add(new DesignChangeItem
                        {
                            ObjectType = DataChangeObjectType.Wire,
                            ChangeType = DataChangeType.Modified,
                            OldObject = oldWireObject,
                            NewObject = newWireObject,
                            ObjectDesignator = wireId,
                            AcceptForbidden = false
                        });
                    }
                    else
                    {
                        // Removed comes before Added in the list; a consumer that applies items in
                        // order deletes the old wire before recreating it.
                        allChanges.Add(new DesignChangeItem
                        {
                            ObjectType = DataChangeObjectType.Wire,
                            ChangeType = DataChangeType.Removed,
                            OldObject = oldWireObject,
                            ObjectDesignator = wireId,
                            AcceptForbidden = false
                        });

                        // The Added item carries only NewObject, mirroring the Removed item that
                        // carries only OldObject.
                        allChanges.Add(new DesignChangeItem
                        {
                            ObjectType = DataChangeObjectType.Wire,
                            ChangeType = DataChangeType.Added,
                            NewObject = newWireObject,
                            ObjectDesignator = wireId,
                            AcceptForbidden = false
                        });
                    }
                }
            }

            // Cables always get the replace pair; unlike wires, there is no preserve option for
            // cables.
            foreach (var cableId in cableDesignators)
            {
                if (changedCableDesignators.Contains(cableId))
                {
                    continue;
                }

                // Lookups on both designs use the same case-insensitive match as the sets, so "C1"
                // in the list finds "c1" in the design.
                var oldCable = currentDesign.Cables.FirstOrDefault(cable =>
                    cable.Designator.Equals(cableId, StringComparison.OrdinalIgnoreCase));

                var newCable = incomingDesign.Cables.FirstOrDefault(cable =>
                    cable.Designator.Equals(cableId, StringComparison.OrdinalIgnoreCase));

                // Cables missing on either side emit nothing, even if they are referenced by a
                // changed segment.
                if (oldCable != null && newCable != null)
                {
                    // AcceptForbidden is false on every item generated here, the same as for the
                    // wire items.
                    allChanges.Add(new DesignChangeItem
                    {
                        ObjectType = DataChangeObjectType.Cable,
                        ChangeType = DataChangeType.Removed,
                        OldObject = oldCable,
                        ObjectDesignator = cableId,
                        AcceptForbidden = false
                    });

                    // Added follows Removed for the same reason as in the wire pair: in-order
                    // application deletes before recreating.
                    allChanges.Add(new DesignChangeItem
                    {
                        ObjectType = DataChangeObjectType.Cable,
                        ChangeType = DataChangeType.Added,
                        NewObject = newCable,
                        ObjectDesignator = cableId,
                        AcceptForbidden = false
                    });
                }
            }
        }

        /// <summary>
        /// The default sizes are given in metres and converted to the design's length unit before
        /// they are written back into param. Warnings are logged only when a length unit is
        /// present. Thickness and bend radius are then checked on every call.
        /// </summary>
        private void SetDefaultWireGeometry(string designator, Parameters param, double defThicknessInMeters,
            double defBendRadiusInMeters)
        {
            // The raw values are read once up front. The later checks test these locals, not the
            // values written back into param.
            var thickness = param[HarnessUtils.ThicknessPropertyName];
            var bendRadius = param[HarnessUtils.MinBendRadiusPropertyName];
            var massPerUnitLengthParam = param[HarnessUtils.MassPerUnitLengthPropertyName];

            // Aided seems to always write properties in the same order, but we're dealing with an XML file here...let's look for the length unit key
            var lengthUnitsParam = param.FirstOrDefault(p =>
                p.Item1.Equals(HarnessUtils.LengthUnitPropertyName, StringComparison.InvariantCultureIgnoreCase));

            // Stays null when there is no length unit entry. In that case every unit warning is
            // skipped and the code falls through to the mm default.
            string physicalUnitLength = lengthUnitsParam?.Item2;

            if (!string.IsNullOrEmpty(physicalUnitLength))
            {
                // The value must be non-empty and the key must also be present in the list,
                // matched case-insensitively.
                bool areThicknessExist = !string.IsNullOrEmpty(thickness) && param.Any(p =>
                    p.Item1.Equals(HarnessUtils.ThicknessPropertyName, StringComparison.InvariantCultureIgnoreCase));
                bool isBendRadiusExist = !string.IsNullOrEmpty(bendRadius) && param.Any(p =>
                    p.Item1.Equals(HarnessUtils.MinBendRadiusPropertyName,
                        StringComparison.InvariantCultureIgnoreCase));

                // The unit warning applies only if a thickness or bend radius value actually
                // exists; without either, a bad unit is not reported.
                if ((areThicknessExist || isBendRadiusExist) && !HarnessUtils.IsAllowedLengthUnit(physicalUnitLength, true))
                {
                    var warn = string.Format(LocalizedStrings.WarningLengthUnitsInvalidMessage,
                        physicalUnitLength, HarnessUtils.LengthUnitPropertyName, designator);
                    // The formatted message includes the unit, key and designator. Any earlier
                    // entry with the same text suppresses the warning, so repeated calls for one
                    // designator log it once.
                    if (!CreoApp.CreoHost.MechatronicAddin.ErrorHandlingService.WarningsAndErrors.Any(e => e.Message == warn))
                    {
                        CreoApp.CreoHost.MechatronicAddin.ErrorHandlingService.LogWarning(warn, LogEntry.LogType.Both);
                    }
                }

                // Same existence test as for thickness, applied to the mass per unit length value.
                bool isOfflineMassExists = !string.IsNullOrEmpty(massPerUnitLengthParam) && param.Any(p =>
                    p.Item1.Equals(HarnessUtils.MassPerUnitLengthPropertyName,
                        StringComparison.InvariantCultureIgnoreCase));
                // The mass per length check reuses the length unit and the length unit validator.
                if (isOfflineMassExists && !HarnessUtils.IsAllowedLengthUnit(physicalUnitLength, true))
                {
                    var warn = string.Format(LocalizedStrings.WarningMassPerLengthUnitsInvalidMessage,
                        physicalUnitLength, HarnessUtils.MassPerUnitLengthPropertyName, designator);
                    if (!CreoApp.CreoHost.MechatronicAddin.ErrorHandlingService.WarningsAndErrors.Any(w =>
                            w.Message == warn))
                    {
                        CreoApp.CreoHost.MechatronicAddin.ErrorHandlingService.LogWarning(warn, LogEntry.LogType.Both);
                    }
                }

                // The mass unit is validated separately, and only when a mass per length value
                // exists.
                var massPhysicalUnit = param.FirstOrDefault(p =>
                    p.Item1.Equals(HarnessUtils.MassUnitPropertyName,
                        StringComparison.InvariantCultureIgnoreCase))?.Item2;
                // An empty mass unit is not reported, even if a mass per length value is present.
                if (!string.IsNullOrEmpty(massPhysicalUnit) && isOfflineMassExists &&
                    !HarnessUtils.IsAllowedMassPerLengthUnit(massPhysicalUnit, true))
                {
                    var warn = string.Format(LocalizedStrings.WarningMassPerLengthUnitsInvalidMessage,
                        massPhysicalUnit, HarnessUtils.MassPerUnitLengthPropertyName, designator);
                    if (!CreoApp.CreoHost.MechatronicAddin.ErrorHandlingService.WarningsAndErrors.Any(w =>
                            w.Message == warn))
                    {
                        CreoApp.CreoHost.MechatronicAddin.ErrorHandlingService.LogWarning(warn, LogEntry.LogType.Both);
                    }
                }
            }

            // Aided default is mm, but we have support for inches. Default should use the same unit as the design.

            if (string.IsNullOrEmpty(physicalUnitLength) ||
                (!physicalUnitLength.Equals(HarnessUtils.InchUnits, StringComparison.InvariantCultureIgnoreCase)
                 && !physicalUnitLength.Equals(HarnessUtils.MmUnits, StringComparison.InvariantCultureIgnoreCase)))
            {
                // always default to using the same units, assume mm if not found
                param[lengthUnitsParam == null ? HarnessUtils.LengthUnitPropertyName : lengthUnitsParam.Item1] =
                    HarnessUtils.MmUnits;
                // An unsupported unit such as "cm" is replaced by mm. The write uses the key
                // spelling already found in param, so no second key that differs only by case is
                // added.
                physicalUnitLength = HarnessUtils.MmUnits; // older files don't specify mm so set the length
            }

            // Only the literal inch unit turns on inch conversion; mm and every replaced unit use
            // the factor 1000.
            bool isInch = physicalUnitLength.Equals(HarnessUtils.InchUnits,
                StringComparison.InvariantCultureIgnoreCase);

            // check the param to see if it's correct format
            double number; //not interested in the value, out is required

            // thickness
            // check if the keys exist before checking for bogus data
            bool badFormat = !string.IsNullOrEmpty(thickness) &&
                             !double.TryParse(thickness, out number); //not interested in the value, out is required
            // A bad value is only logged here; the next block replaces it, so this is not fatal.
            if (badFormat)
            {
                errorHandlingService.Logger.Error(
                    HarnessUtils.ThicknessPropertyName + " value '" + thickness + "' is incorrect for '" +
                    designator + "'");
            }

            // if the original value wasn't set, or was bogus, let's at least default it to what the XML loader defaults would be
            if (badFormat || string.IsNullOrEmpty(thickness))
            {
                // Example: defThicknessInMeters 0.002 in a mm design gives 0.002 × 1000 = 2,
                // written back as "2". In an inch design the value is multiplied by
                // PinSpacingSplice instead.
                double defaultThicknessInUnits = isInch
                    ? defThicknessInMeters * PinSpacingSplice
                    : defThicknessInMeters * 1000;
                // ToString and the TryParse above both use the current culture, so the default
                // written here parses on the same machine.
                param[HarnessUtils.ThicknessPropertyName] = defaultThicknessInUnits.ToString();
            }

            // bend radius
            // check if the keys exist before checking for bogus data
            badFormat = !string.IsNullOrEmpty(bendRadius) && !double.TryParse(bendRadius, out number);
            // not interested in the value, out is required
            if (badFormat)
            {
                // The logged value is read back from param, which still holds the original text
                // because it has not been replaced yet.
                errorHandlingService.Logger.Error(HarnessUtils.MinBendRadiusPropertyName + " value '" +
                                                  param[HarnessUtils.MinBendRadiusPropertyName] +
                                                  "' is incorrect for '" + designator + "'");
            }

            // if the original value wasn't set, or was bogus, let's at least default it to what the XML loader defaults would be
            if (badFormat || string.IsNullOrEmpty(bendRadius))
            {
                // This is the same unit conversion as for thickness. Example: 0.01 m of bend
                // radius becomes 10 in a mm design.
                var defaultBendRadiusInUnits = isInch
                    ? defBendRadiusInMeters * PinSpacingSplice
                    : defBendRadiusInMeters * 1000;
                // An existing valid bend radius is never overwritten; only a missing or unparsable
                // one is.
                param[HarnessUtils.MinBendRadiusPropertyName] = defaultBendRadiusInUnits.ToString();
            }
        }
    }
}
