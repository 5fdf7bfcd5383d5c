/*
 * Adds wire and cable reroute items to a harness change list when connection points are deleted or
 * created. Bundle segments that touch a deleted point are read from the current design, and
 * segments that touch a created splice point are read from the new design. The wire and cable ids
 * those segments carry become candidates. Each candidate that has no change item yet is looked up
 * in the live Creo harness. If it has modelled geometry and no user-defined locations, an
 * AlterShape item with the old object and a Create item with the new one are appended. Wires with
 * no geometry get only a Create item, and anything routed via user-defined locations is skipped
 * with a logged warning.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design.Harness;
using Melnotro.Designer.Mechatronic.Contracts.Harness;

using CreoApp.CreoHost;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design.Harness
{
    internal partial class HarnessDesignService : IHarnessDesignService, IApplicationSpecific, IDeferredHarnessApplyCompletion
    {
        /// <summary>
        /// allchanges is both read and appended to in place, so the caller sees the new items
        /// afterwards. Candidate ids are gathered and deduplicated first, so the harness is
        /// searched once per distinct id.
        /// </summary>
        private void DetectCableWireShapeChangeBasedOnConnectionPointAndBundleSegmentsChanges(ProHarness harness, IHarnessDesign currentdesign, IHarnessDesign newdesign, List<DesignChangeItem> allchanges, IEnumerable<string> cidsOfShapesChanged)
        {
            List<DesignChangeItem> connectionpointchanges = allchanges.Where(x => x.ObjectType == DataChangeObjectType.ConnectionPoint).ToList();

            // These may hold the same id several times until the Distinct calls below.
            List<string> wiresprossiblyneedreroute = new List<string>();
            List<string> cablesprossiblyneedreroute = new List<string>();

            //connector isn't in inconsistent state - it is removed and reapplied then, but we have to plan for multiple recreations in row, so do a bit more safer check
            List<string> spliceIds = newdesign.Connectors.Where(x => !string.IsNullOrEmpty(x.Designator) && x.Type == ConnectorType.Splice).Select(x => x.Designator).ToList();
            // A deleted point exists only in the old design, so its OldObject is taken and its
            // segments are searched in currentdesign.
            var cpsremovedonconnector = connectionpointchanges.Where(x => x.ChangeType == DataChangeType.Delete).Select(x => x.OldObject as Contracts.Harness.ConnectionPoint);
            // A point qualifies when any of its component ids equals the designator of a splice
            // connector in newdesign.
            foreach (var removedcp in cpsremovedonconnector.Where(x => x.Components.Any(spliceIds.Contains)))
            {
                // Segments whose start or end is this point; every wire and cable they carry may
                // need a new route.
                var segments = currentdesign.BundleSegments.Where(x => x.StartCPId == removedcp.Designator || x.EndCPId == removedcp.Designator).Distinct();
                wiresprossiblyneedreroute.AddRange(segments.SelectMany(x => x.WireIds));
                cablesprossiblyneedreroute.AddRange(segments.SelectMany(x => x.CableIds));
            }

            var cpsremovedonnonconnectorbundle = connectionpointchanges.Where(x => x.ChangeType == DataChangeType.Delete).Select(x => x.OldObject as Contracts.Harness.ConnectionPoint);
            // This filter is the negation of the one above over the same deleted points, so each
            // deleted point is handled by exactly one of the two loops.
            foreach (var removedcp in cpsremovedonnonconnectorbundle.Where(x => !x.Components.Any(spliceIds.Contains)))
            {
                var segments = currentdesign.BundleSegments.Where(x => x.StartCPId == removedcp.Designator || x.EndCPId == removedcp.Designator).Distinct();
                wiresprossiblyneedreroute.AddRange(segments.SelectMany(x => x.WireIds));
                cablesprossiblyneedreroute.AddRange(segments.SelectMany(x => x.CableIds));
            }

            // Created points come from NewObject and are matched against newdesign segments;
            // created points that are not on a splice add no candidates.
            var cpsaddedonconnector = connectionpointchanges.Where(x => x.ChangeType == DataChangeType.Create).Select(x => x.NewObject as Contracts.Harness.ConnectionPoint);
            foreach (var addedcp in cpsaddedonconnector.Where(x => x.Components.Any(spliceIds.Contains)))
            {
                var segments = newdesign.BundleSegments.Where(x => x.StartCPId == addedcp.Designator || x.EndCPId == addedcp.Designator).Distinct();
                wiresprossiblyneedreroute.AddRange(segments.SelectMany(x => x.WireIds));
                cablesprossiblyneedreroute.AddRange(segments.SelectMany(x => x.CableIds));
            }

            // Taken before this method appends anything, so these lists hold only ids that already
            // had their own change and must not be scheduled twice.
            List<string> toberaroutedwireids = allchanges.Where(x => x.ObjectType == DataChangeObjectType.Wire).Select(x => x.ObjectDesignator).ToList();
            List<string> toberaroutedcableids = allchanges.Where(x => x.ObjectType == DataChangeObjectType.Cable).Select(x => x.ObjectDesignator).ToList();

            // A wire on both segments of a removed point is collected twice; after this it is
            // checked once.
            wiresprossiblyneedreroute = wiresprossiblyneedreroute.Distinct().ToList();
            cablesprossiblyneedreroute = cablesprossiblyneedreroute.Distinct().ToList();

            foreach (var wireid in wiresprossiblyneedreroute)
            {
                if (!toberaroutedwireids.Any(x => x == wireid))
                {
                    // The result is the harness cable object whose GetWireById finds this wire; if
                    // none does, the wire gets no item.
                    var wire = harness.Cables.FirstOrDefault(x => x.GetWireById(wireid) != null);
                    if (wire != null)
                    {
                        // Child features plus non-null Locations means an existing modelled shape
                        // that must be altered; otherwise a plain Create is enough.
                        if (wire.GetChildrenFeatures().Any() && wire.Locations != null)
                        {
                            if (!HasCustomLocations(harness, wire))
                            {
                                {
                                    // The inner braces let both items use the name change;
                                    // AlterShape carries the current wire and Create the new one,
                                    // either null if no wire has that designator.
                                    var change = new DesignChangeItem()
                                    {
                                        ObjectType = DataChangeObjectType.Wire,
                                        ChangeType = DataChangeType.AlterShape,
                                        OldObject = currentdesign.Wires.FirstOrDefault(x => x.Designator == wireid),
                                        ObjectDesignator = wireid
                                    };
                                    allchanges.Add(change);
                                }
                                {
                                    var change = new DesignChangeItem()
                                    {
                                        ObjectType = DataChangeObjectType.Wire,
                                        ChangeType = DataChangeType.Create,
                                        NewObject = newdesign.Wires.FirstOrDefault(x => x.Designator == wireid),
                                        ObjectDesignator = wireid
                                    };
                                    allchanges.Add(change);
                                }
                            }
                            else
                            {
                                // No item is added, so the existing route stays as the user shaped
                                // it.
                                errorHandlingService.LogWarning($"Wire {wireid} was not re-reouted due to it routed via user defined locations");
                            }
                        }
                        else
                        {
                            // The wire has no modelled geometry, so there is no old shape to
                            // alter.
                            var change = new DesignChangeItem()
                            {
                                ObjectType = DataChangeObjectType.Wire,
                                ChangeType = DataChangeType.Create,
                                NewObject = newdesign.Wires.FirstOrDefault(x => x.Designator == wireid),
                                ObjectDesignator = wireid
                            };
                            allchanges.Add(change);
                        }
                    }
                }
            }

            foreach (var cableid in cablesprossiblyneedreroute)
            {
                // Cable ids are checked against the cable change list, the same as wires.
                if (!toberaroutedcableids.Any(x => x == cableid))
                {
                    // Cables are matched on Name directly, while wires are found through the cable
                    // that contains them.
                    var cable = harness.Cables.FirstOrDefault(x => x.Name == cableid);
                    if (cable != null)
                    {
                        // Decided first by the cable's own geometry and, if that gives no answer,
                        // by its inner wires.
                        bool shouldberemodelled = false;
                        if (cable.GetChildrenFeatures().Any() && cable.Locations != null)
                        {
                            if (!HasCustomLocations(harness, cable))
                            {
                                shouldberemodelled = true;
                            }
                            else
                            {
                                errorHandlingService.LogWarning($"Cable {cableid} was not re-reouted due to it routed via user defined locations");
                                // Skips the inner-wire check as well, so no item is added for this
                                // cable.
                                continue;
                            }
                        }

                        // The cable itself has no modelled geometry, so its current-design wires
                        // decide instead.
                        if (!shouldberemodelled)
                        {
                            var cableshapeid = currentdesign.Cables.FirstOrDefault(x => x.Designator == cableid);
                            if (cableshapeid == null)
                            {
                                // A cable unknown to the current design gets no item.
                                continue;
                            }

                            foreach (Contracts.Harness.Wire w in cableshapeid.Wires)
                            {
                                // For example, cable C1 and wire 2 give C1:2; inner wires that
                                // already have a change are ignored.
                                string innerwireId = cable.Name + ":" + w.Designator;
                                if (!toberaroutedwireids.Any(x => x == innerwireId))
                                {
                                    var innercable = harness.Cables.FirstOrDefault(x => x.GetWireById(innerwireId) != null);
                                    if (innercable != null && innercable.GetChildrenFeatures().Any() && innercable.Locations != null)
                                    {
                                        // The first routed inner wire without custom locations
                                        // sets true, and the first one with custom locations sets
                                        // false and stops. With plain A then custom B the result
                                        // is false, so it is true only if no custom wire is
                                        // reached.
                                        if (!HasCustomLocations(harness, innercable))
                                        {
                                            shouldberemodelled = true;
                                        }
                                        else
                                        {
                                            shouldberemodelled = false;
                                            errorHandlingService.LogWarning($"Cable {cableid} was not re-reouted due to it routed via user defined locations");
                                            break;
                                        }
                                    }
                                }
                            }
                        }

                        // AlterShape is appended before Create, as for wires. A cable without
                        // geometry whose inner wires never set true gets no item at all.
                        if (shouldberemodelled)
                        {
                            var change = new DesignChangeItem()
                            {
                                ObjectType = DataChangeObjectType.Cable,
                                ChangeType = DataChangeType.AlterShape,
                                OldObject = currentdesign.Cables.FirstOrDefault(x => x.Designator == cableid),
                                ObjectDesignator = cableid
                            };
                            allchanges.Add(change);

                            {
                                var change2 = new DesignChangeItem()
                                {
                                    ObjectType = DataChangeObjectType.Cable,
                                    ChangeType = DataChangeType.Create,
                                    NewObject = newdesign.Cables.FirstOrDefault(x => x.Designator == cableid),
                                    ObjectDesignator = cableid
                                };
                                allchanges.Add(change2);
                            }
                        }
                    }
                }
            }
        }
    }
}
