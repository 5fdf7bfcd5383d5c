/*
 * Keeps logical spool and object names apart from the physical names stored in a Creo assembly's
 * model state, and reworks harness change sets before they are applied. New spool names are cut to
 * 31 characters and end in a stable hash suffix, retrying with a new seed until the caller's set
 * of used names accepts one. On the incoming side, rejected changes are undone on the incoming
 * design, each Modify is split into a Delete and Add pair, and connector models named by added or
 * modified connectors are downloaded. Each resolve call falls back to the logical name when no
 * mapping is stored.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design.Changes;
using Melnotro.Designer.Mechatronic.Contracts.Harness;
using Melnotro.Designer.Mechatronic.Plugin.Common;
using CreoApp.CreoHost;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Common;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design.Harness
{
    internal partial class HarnessDesignService
    {
        /// <summary>
        /// Returns the first free candidate and records it in usedNames, so later calls sharing the
        /// set never get the same name. Example: a 40-character name without "_SPOOL" keeps 22
        /// characters plus a 9-character suffix such as "_1A2B3C4D", giving 31. With "_SPOOL" the
        /// body keeps 16 characters and "_SPOOL" is appended again after the suffix.
        /// </summary>
        private static string BuildCollisionSafeSpoolName(
            string normalizedName,
            string logicalName,
            ISet<string> usedNames)
        {
            // The loop has no exit condition; it ends only when a candidate is accepted. Index 0
            // hashes the bare logical name, and index n hashes "logicalName#n" to get a different
            // suffix.
            for (int collisionIndex = 0; ; collisionIndex++)
            {
                string identitySeed = collisionIndex == 0
                    ? logicalName
                    : string.Format(CultureInfo.InvariantCulture, "{0}#{1}", logicalName, collisionIndex);
                // "X8" pads to eight upper-case hex digits, so with the underscore the suffix is
                // always 9 characters long.
                string suffix = string.Format(CultureInfo.InvariantCulture, "_{0:X8}", GetStableNameHash(identitySeed));
                // The "_SPOOL" ending is matched regardless of case, but it is written back in
                // upper case.
                bool preservesSpoolSuffix = normalizedName.EndsWith("_SPOOL", StringComparison.OrdinalIgnoreCase);
                string body = preservesSpoolSuffix
                    ? normalizedName.Substring(0, normalizedName.Length - "_SPOOL".Length)
                    : normalizedName;
                string tail = preservesSpoolSuffix ? "_SPOOL" : string.Empty;
                // Room left for the body once suffix and tail are reserved. Bodies shorter than
                // this are kept whole.
                int maxBodyLength = 31 - suffix.Length - tail.Length;
                string candidate = body.Substring(0, Math.Min(body.Length, maxBodyLength)) + suffix + tail;
                // ISet.Add returns false for a name already present, which moves on to the next
                // collision index.
                if (usedNames.Add(candidate))
                {
                    return candidate;
                }
            }
        }

        /// <summary>
        /// 32-bit FNV-1a hash over the upper-cased text, so names differing only in case get the
        /// same value. Unlike string.GetHashCode, the result depends only on the characters, so it
        /// stays the same across runs.
        /// </summary>
        private static uint GetStableNameHash(string value)
        {
            const uint offsetBasis = 0x811C9DC5;
            const uint prime = 16777619;
            uint hash = offsetBasis;
            // Upper-casing with the invariant culture keeps the hash the same whatever the current
            // culture is.
            string canonical = value.ToUpperInvariant();
            for (int i = 0; i < canonical.Length; i++)
            {
                hash ^= canonical[i];
                // In the default unchecked context the product wraps modulo 2^32.
                hash *= prime;
            }

            return hash;
        }

        /// <summary>
        /// Returns an empty map when nothing is stored. Otherwise the entries are copied into a new
        /// case-insensitive dictionary, so stored keys differing only by case would collide in the
        /// copy.
        /// </summary>
        private static Dictionary<string, string> ReadNewCreoAsmSpoolNameMap(CreoApp.CreoHost.ProAssembly assembly)
        {
            Dictionary<string, string> map = ReadNewCreoAsmModelState<Dictionary<string, string>>(
                assembly,
                NewCreoAsmSpoolNameMapStorage);
            return map == null
                ? new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
                : new Dictionary<string, string>(map, StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Null or empty names are returned at once without reading model state. Otherwise the map
        /// is read again on each call, and unmapped names come back unchanged.
        /// </summary>
        private static string ResolveNewCreoAsmSpoolName(
            CreoApp.CreoHost.ProAssembly assembly,
            string logicalSpoolName)
        {
            if (string.IsNullOrEmpty(logicalSpoolName))
            {
                return logicalSpoolName;
            }

            return ReadNewCreoAsmSpoolNameMap(assembly).TryGetValue(logicalSpoolName, out var physicalSpoolName)
                ? physicalSpoolName
                : logicalSpoolName;
        }

        /// <summary>
        /// Same as the spool map, but read from the object name storage slot.
        /// </summary>
        private static Dictionary<string, string> ReadNewCreoAsmObjectNameMap(CreoApp.CreoHost.ProAssembly assembly)
        {
            Dictionary<string, string> map = ReadNewCreoAsmModelState<Dictionary<string, string>>(
                assembly,
                NewCreoAsmObjectNameMapStorage);
            return map == null
                ? new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
                : new Dictionary<string, string>(map, StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Takes a map already read by ReadNewCreoAsmObjectNameMap, so a caller resolving many
        /// names reads model state only once. A null map, an empty name or a missing key all return
        /// the logical name.
        /// </summary>
        private static string ResolveNewCreoAsmObjectName(
            string logicalObjectName,
            IDictionary<string, string> objectNameMap)
        {
            return !string.IsNullOrEmpty(logicalObjectName)
                && objectNameMap != null
                && objectNameMap.TryGetValue(logicalObjectName, out var physicalObjectName)
                    ? physicalObjectName
                    : logicalObjectName;
        }

        private void ReportUnconnectedWires(IHarnessDesign incomingData)
        {
            // Wires are cast to HarnessLink so they can be joined with cables into one sequence.
            // The query is deferred, so it runs once for Any and again for the join.
            var wireDesignators = from hl in incomingData.Wires.Cast<HarnessLink>().Concat(incomingData.Cables)
                                  where !hl.IsConnected
                                  select hl.Designator;

            if (wireDesignators.Any())
            {
                // Only logs the warning, for example "Wire(s) W1,W3 is(are) not connected and
                // ignored."; the links stay in the design.
                this.errorHandlingService.LogWarning("Wire(s) " + string.Join(",", wireDesignators) + " is(are) not connected and ignored.");
            }
        }

        private void ReplaceByOldItem<T>(List<T> list, DesignChangeItem change)
            where T : DesignatedObject
        {
            // Designators are compared with ordinal, case-sensitive string equality.
            var itemToRemove = list.FirstOrDefault(c => c.Designator == (change.OldObject as DesignatedObject)?.Designator);
            // When no item matches, IndexOf returns -1 and the assignment below throws
            // ArgumentOutOfRangeException.
            var indx = list.IndexOf(itemToRemove);
            // An old object that is not a T is stored as null.
            list[indx] = change.OldObject as T;
        }

        /// <summary>
        /// Undoes the rejected changes on the incoming design so that it matches the current state
        /// again. There are three passes over the flattened change items: modified items are
        /// swapped back, deleted items are restored, and added items are removed.
        /// </summary>
        private void CorrectIncomingDesignByNotAcceptedChanges(IHarnessDesign incomingData, IList<DesignChangeItemsViewModel> notacceptedchanges)
        {
            var itemsToReplace = notacceptedchanges.SelectMany(c => c.Changes).ToList();

            #region Replace by old items.
            // Accept changes are treated the same as Modify here: the stored old object replaces
            // the item.
            foreach (var change in itemsToReplace.Where(c => c.ChangeType == DataChangeType.Modify || c.ChangeType == DataChangeType.Accept))
            {
                if (change.ObjectType == DataChangeObjectType.Connector)
                {
                    ReplaceByOldItem(incomingData.Connectors, change);
                }
                if (change.ObjectType == DataChangeObjectType.Wire)
                {
                    ReplaceByOldItem(incomingData.Wires, change);
                }
                if (change.ObjectType == DataChangeObjectType.Cable)
                {
                    ReplaceByOldItem(incomingData.Cables, change);
                }
                if (change.ObjectType == DataChangeObjectType.ConnectionPoint)
                {
                    ReplaceByOldItem(incomingData.ConnectionPoints, change);
                }
            }
            #endregion Replace by old items.

            #region Restore deleted items.
            // Restored items are appended at the end of each list, not put back at their earlier
            // position.
            foreach (var change in itemsToReplace.Where(c => c.ChangeType == DataChangeType.Delete))
            {
                if (change.ObjectType == DataChangeObjectType.Connector)
                {
                    incomingData.Connectors.Add(change.OldObject as Connector);
                }
                if (change.ObjectType == DataChangeObjectType.Wire)
                {
                    incomingData.Wires.Add(change.OldObject as Wire);
                }
                if (change.ObjectType == DataChangeObjectType.Cable)
                {
                    incomingData.Cables.Add(change.OldObject as Cable);
                }
                if (change.ObjectType == DataChangeObjectType.ConnectionPoint)
                {
                    incomingData.ConnectionPoints.Add(change.OldObject as ConnectionPoint);
                }
            }
            #endregion Restore deleted items.

            #region Remove added items.
            // List.Remove uses the element's Equals and does nothing if the new object is not in
            // the list.
            foreach (var change in itemsToReplace.Where(c => c.ChangeType == DataChangeType.Add))
            {
                if (change.ObjectType == DataChangeObjectType.Connector)
                {
                    incomingData.Connectors.Remove(change.NewObject as Connector);
                }
                if (change.ObjectType == DataChangeObjectType.Wire)
                {
                    incomingData.Wires.Remove(change.NewObject as Wire);
                }
                if (change.ObjectType == DataChangeObjectType.Cable)
                {
                    incomingData.Cables.Remove(change.NewObject as Cable);
                }
                if (change.ObjectType == DataChangeObjectType.ConnectionPoint)
                {
                    incomingData.ConnectionPoints.Remove(change.NewObject as ConnectionPoint);
                }
            }
            #endregion Remove added items.
        }

        private void Update3dModels(string downloadedModelsFolderPath, IList<DesignChangeItemsViewModel> changes)
        {
            // Collects model data only from connectors that are added or modified and have a new
            // object. Connectors without model data are dropped.
            var modelData = changes.SelectMany(model => model.Changes)
                .Where(item =>
                {
                    return item.NewObject != null
                            && (item.ChangeType == DataChangeType.Add || item.ChangeType == DataChangeType.Modify) &&
                            item.ObjectType == DataChangeObjectType.Connector;
                })
                .Select(item => item.NewObject)
                .OfType<Connector>()
                .Select(body => body.ModelData)
                .Where(m => m != null);

            // Only models with a server id are passed. The same folder is given as both path
            // arguments.
            this.repositoryService.DownloadMissing3dBodyModels(
                this.serverConnectionService.CheckConnectionStatus(true, false),
                modelData.Where(m => !string.IsNullOrEmpty(m.ModelIdOnServer)).ToList(),
                downloadedModelsFolderPath, downloadedModelsFolderPath);
        }

        /// <summary>
        /// Keeps the order of the input. A Modify becomes Delete(old) followed by Add(new), and
        /// other change types are copied as they are. Example: [Modify W5 in cable C2], with C2
        /// unchanged and present in both designs, yields [Delete W5, Add W5, Delete C2, Add C2].
        /// </summary>
        private List<DesignChangeItem> DecomposeShapeChangedIntoAddRemove(
            List<DesignChangeItem> changes,
            IHarnessDesign currentData,
            IHarnessDesign incomingData)
        {
            var allChanges = new List<DesignChangeItem>();

            foreach (var change in changes)
            {
                if (change.ChangeType == DataChangeType.Modify)
                {
                    var deleteChange = new DesignChangeItem
                    {
                        ObjectType = change.ObjectType,
                        ChangeType = DataChangeType.Delete,
                        OldObject = change.OldObject,
                        ObjectDesignator = change.ObjectDesignator,
                        AssociatedComponentDesignator = change.AssociatedComponentDesignator
                    };
                    allChanges.Add(deleteChange);

                    var addChange = new DesignChangeItem
                    {
                        ObjectType = change.ObjectType,
                        ChangeType = DataChangeType.Add,
                        NewObject = change.NewObject,
                        ObjectDesignator = change.ObjectDesignator,
                        AssociatedComponentDesignator = change.AssociatedComponentDesignator
                    };
                    allChanges.Add(addChange);

                    // For wires, the associated component designator is read as the owning cable's
                    // designator.
                    string cableId = change.AssociatedComponentDesignator;

                    #region Cable shape changed.
                    if ((change.ObjectType == DataChangeObjectType.Wire) && (!string.IsNullOrEmpty(cableId)))
                    {
                        // A cable that already has its own Modify, Delete or Add in the input
                        // needs no synthetic pair. Designators are matched without regard to case.
                        bool cableFound = changes.Any(c => c.ObjectType == DataChangeObjectType.Cable &&
                                           c.ObjectDesignator.Equals(cableId, StringComparison.OrdinalIgnoreCase) &&
                                           (c.ChangeType == DataChangeType.Modify ||
                                            c.ChangeType == DataChangeType.Delete ||
                                            c.ChangeType == DataChangeType.Add));
                        // Keeps a second modified wire in the same cable from adding the cable
                        // Delete and Add pair twice.
                        bool cableChangeAlreadyCreated = allChanges.Any(c => c.ObjectType == DataChangeObjectType.Cable &&
                                           c.ObjectDesignator.Equals(cableId, StringComparison.OrdinalIgnoreCase) &&
                                           (c.ChangeType == DataChangeType.Delete ||
                                            c.ChangeType == DataChangeType.Add));

                        if (!cableFound && !cableChangeAlreadyCreated)
                        {
                            var currentCable = currentData.Cables.FirstOrDefault(c => c.Designator.Equals(cableId, StringComparison.OrdinalIgnoreCase));
                            var incomingCable = incomingData.Cables.FirstOrDefault(c => c.Designator.Equals(cableId, StringComparison.OrdinalIgnoreCase));
                            // The pair is added only when the cable exists in both the current and
                            // the incoming design.
                            if (currentCable != null && incomingCable != null)
                            {
                                var cableDeleted = new DesignChangeItem
                                {
                                    ObjectType = DataChangeObjectType.Cable,
                                    ChangeType = DataChangeType.Delete,
                                    OldObject = currentCable,
                                    ObjectDesignator = change.AssociatedComponentDesignator
                                };
                                allChanges.Add(cableDeleted);

                                var cableAdded = new DesignChangeItem
                                {
                                    ObjectType = DataChangeObjectType.Cable,
                                    ChangeType = DataChangeType.Add,
                                    NewObject = incomingCable,
                                    ObjectDesignator = change.AssociatedComponentDesignator
                                };
                                allChanges.Add(cableAdded);
                            }
                        }
                    }
                    #endregion Cable shape changed.
                }
                else
                {
                    allChanges.Add(change);
                }
            }

            return allChanges;
        }

        private bool HasCustomLocations(ProHarness harness, ProCable cable)
        {
            // Takes the first point geometry of each datum point as the set of reference
            // locations.
            var datumPointLocations = harness.DatumPoints.Select(d => d.GetGeometryItems(ProType.PRO_POINT).FirstOrDefault()).ToList();
            // First and last locations are default ones. We need only custom locations
            for (var i = 1; i < cable.Locations.Count - 1; i++)
            {
                var location = cable.Locations.GetPoint(i);
                // The tolerance is 0.0001. One interior location with no datum point that close is
                // enough to return true. Cables with fewer than three locations have no interior
                // points and return false.
                if (!datumPointLocations.Any(c => GeometryUtil.IsClose(c.ToPointCoords(), location, 0.0001)))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Appends to allchanges, for each given connection point, a Delete and then an Add that
        /// both carry the same object. Example: two points add four items in the order Delete, Add,
        /// Delete, Add. AcceptForbidden is set to false on each of them.
        /// </summary>
        private void DetectConnectionPointsChangesForConnectorShapesChanges(
            IHarnessDesign currentdesign,
            IHarnessDesign newdesign,
            List<DesignChangeItem> allchanges,
            IEnumerable<ConnectionPoint> connectionPointsShapeChanged)
        {
            foreach (ConnectionPoint cp in connectionPointsShapeChanged)
            {
                allchanges.Add(new DesignChangeItem
                {
                    ObjectDesignator = cp.Designator,
                    ObjectType = DataChangeObjectType.ConnectionPoint,
                    OldObject = cp,
                    ChangeType = DataChangeType.Delete,
                    AcceptForbidden = false
                });
                allchanges.Add(new DesignChangeItem
                {
                    ObjectDesignator = cp.Designator,
                    ObjectType = DataChangeObjectType.ConnectionPoint,
                    NewObject = cp,
                    ChangeType = DataChangeType.Add,
                    AcceptForbidden = false
                });
            }
        }
    }
}
