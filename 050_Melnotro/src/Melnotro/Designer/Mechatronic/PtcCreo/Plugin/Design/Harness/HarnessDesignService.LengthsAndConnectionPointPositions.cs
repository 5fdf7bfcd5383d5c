/*
 * Computes bundle segment lengths from Creo harness cable geometry and finds connection point
 * positions. UpdateLength first resolves the segment's start and end connection points. It then
 * walks each wire, cable or conductor that the segment lists and takes endpoint coordinates either
 * from the cable's logical ends or, when a connector is not part of a connection point, from a
 * harness datum point named after that connection point. Before each
 * GetSegmentsLengthBetweenPoints call it assigns the shared range fields notTooFarRange,
 * nearBundleRange and intercurverange, and it keeps the longest measured distance.
 * GetConnectionPointPosition and GetFreeConnectionPointCoords locate connector-backed and free
 * connection points.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design.Board;
using Melnotro.Designer.Mechatronic.Contracts.Design.Harness;
using Melnotro.Designer.Mechatronic.Contracts.Harness;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting;
using CreoApp.CreoHost;
using LinearAlgebra.Matricies;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design.Harness
{
    internal partial class HarnessDesignService : IHarnessDesignService
    {
        /// <summary>
        /// Returns false only when a segment endpoint designator matches no connection point.
        /// Otherwise it returns true, even when no cable yields a length; in that case Length keeps
        /// its previous value and a warning is logged instead.
        /// </summary>
        private bool UpdateLength(ProAssembly assembly, ProHarness harness, BundleSegment bundleSegment,
            List<ConnectionPoint> connectionPoints)
        {
            // Designators are compared case-insensitively with the invariant culture, and on
            // duplicates the first match wins.
            var startConnectionPoint =
                connectionPoints.FirstOrDefault(cp => cp.Designator.Equals(bundleSegment.StartCPId, StringComparison.InvariantCultureIgnoreCase));
            var endConnectionPoint =
                connectionPoints.FirstOrDefault(cp => cp.Designator.Equals(bundleSegment.EndCPId, StringComparison.InvariantCultureIgnoreCase));
            if (startConnectionPoint == null || endConnectionPoint == null)
            {
                return false;
            }

            // Created once per call for this harness and used both to turn inch tolerances into
            // model units and to convert the final Creo length.
            var gts = new GeometryTransformService(harness);

            var partialDistances = new List<double>();

            foreach (var cable in harness.Cables)
            {
                // Wires must be listed in WireIds, cables in CableIds, and conductors by the part
                // of their name before the first ':' in CableIds. For example, conductor "C12:3"
                // is kept when CableIds holds "c12". A cable of any other type passes all three
                // checks.
                if (cable.Type == ProCableType.PRO_CABLETYPE_WIRE &&
                    !bundleSegment.WireIds.Any(id => id.Equals(cable.Name, StringComparison.CurrentCultureIgnoreCase)))
                {
                    continue;
                }

                if (cable.Type == ProCableType.PRO_CABLETYPE_CABLE &&
                    !bundleSegment.CableIds.Any(id => id.Equals(cable.Name, StringComparison.CurrentCultureIgnoreCase)))
                {
                    continue;
                }

                if (cable.Type == ProCableType.PRO_CABLETYPE_CONDUCTOR &&
                    !bundleSegment.CableIds.Any(id => id.Equals(cable.Name.Split(':')[0], StringComparison.CurrentCultureIgnoreCase)))
                {
                    continue;
                }

                var logicalEnd1 = cable.LogicalEnd1;
                var logicalEnd2 = cable.LogicalEnd2;
                // Both logical ends need an assembly component path handle to build a
                // ProConnector; otherwise this cable is skipped with a warning.
                if (logicalEnd1?.Asmcomppath?.Handle == null || logicalEnd2?.Asmcomppath?.Handle == null)
                {
                    errorHandlingService.Logger.Warn("Cannot determine length for " + startConnectionPoint.Designator + " - " + endConnectionPoint.Designator + " bundle segment by cable/wire " + cable.Name);
                    continue;
                }

                var fromConnector = cable.LogicalEnd1?.Asmcomppath?.Handle != null
                    ? new ProConnector(cable.LogicalEnd1.Asmcomppath.Handle)
                    : null;
                var toConnector = cable.LogicalEnd2?.Asmcomppath?.Handle != null
                    ? new ProConnector(cable.LogicalEnd2.Asmcomppath.Handle)
                    : null;

                if (fromConnector == null || toConnector == null)
                {
                    errorHandlingService.Logger.Warn("Cannot determine length for " + startConnectionPoint.Designator + " - " + endConnectionPoint.Designator + " bundle segment by cable/wire " + cable.Name);
                    continue;
                }
                
                // If either position comes back null, the cable is skipped without a warning and
                // contributes no distance.
                var fromCoords = GetCSPositionInHarness(assembly, cable.LogicalEnd1);
                var toCoords = GetCSPositionInHarness(assembly, cable.LogicalEnd2);
                if (fromCoords != null && toCoords != null)
                {
                    // These four tests check whether the from or to connector is listed among the
                    // start or end connection point's component designators. They decide which
                    // cable end, if any, must be replaced by a datum point.
                    var fromFits = startConnectionPoint.Components.Any(c =>
                        c.Equals(fromConnector.Designator, StringComparison.InvariantCultureIgnoreCase));
                    var toFits = startConnectionPoint.Components.Any(c =>
                        c.Equals(toConnector.Designator, StringComparison.InvariantCultureIgnoreCase));
                    var fromFits2 = endConnectionPoint.Components.Any(c =>
                        c.Equals(fromConnector.Designator, StringComparison.InvariantCultureIgnoreCase));
                    var toFits2 = endConnectionPoint.Components.Any(c =>
                        c.Equals(toConnector.Designator, StringComparison.InvariantCultureIgnoreCase));
                    var firstPointFits = fromFits || toFits;
                    var secondPointFits = fromFits2 || toFits2;
                    // The start connection point holds neither connector, so its position comes
                    // from a harness datum point with the same name. If the end connection point
                    // holds one connector, the datum replaces the other end: fromFits2 means the
                    // from end belongs to the end point, so toCoords is overwritten.
                    if (!firstPointFits)
                    {
                        var datum = harness.DatumPoints.FirstOrDefault(f =>
                            f.ModelItemName.Equals(startConnectionPoint.Designator,
                                StringComparison.CurrentCultureIgnoreCase));
                        if (datum == null)
                        {
                            errorHandlingService.Logger.Warn("Cannot determine length for " +
                                                             startConnectionPoint.Designator + " - " +
                                                             endConnectionPoint.Designator +
                                                             " bundle segment by cable/wire " + cable.Name + " due to " +
                                                             startConnectionPoint.Designator + " missing");
                            continue;
                        }
                        
                        // Only the first point geometry item of the datum is used.
                        var dCoords = datum.GetGeometryItems(ProType.PRO_POINT).FirstOrDefault().ToPointCoords();
                        if (secondPointFits)
                        {
                            if (fromFits2)
                            {
                                toCoords = dCoords;
                            }
                            else
                            {
                                fromCoords = dCoords;
                            }
                        }
                        else
                        {
                            // Neither connection point fits, so both ends come from datum points:
                            // the start datum becomes fromCoords and the end datum becomes
                            // toCoords.
                            fromCoords = dCoords;
                            var is2datum = harness.DatumPoints.FirstOrDefault(f =>
                                f.ModelItemName.Equals(endConnectionPoint.Designator,
                                    StringComparison.CurrentCultureIgnoreCase));
                            if (is2datum == null)
                            {
                                errorHandlingService.Logger.Warn("Cannot determine length for " +
                                                                 startConnectionPoint.Designator + " - " +
                                                                 endConnectionPoint.Designator +
                                                                 " bundle segment by cable/wire " + cable.Name +
                                                                 " due to " +
                                                                 endConnectionPoint.Designator + " missing");
                                continue;
                            }
                            
                            toCoords = is2datum.GetGeometryItems(ProType.PRO_POINT).FirstOrDefault().ToPointCoords();
                        }
                    }
                    else if (!secondPointFits)
                    {
                        var datum = harness.DatumPoints.FirstOrDefault(f =>
                            f.ModelItemName.Equals(endConnectionPoint.Designator,
                                StringComparison.CurrentCultureIgnoreCase));
                        if (datum == null)
                        {
                            errorHandlingService.Logger.Warn("Cannot determine length for " +
                                                             startConnectionPoint.Designator + " - " +
                                                             endConnectionPoint.Designator +
                                                             " bundle segment by cable/wire " + cable.Name + " due to " +
                                                             endConnectionPoint.Designator + " missing");
                            continue;
                        }
                        
                        var dCoords = datum.GetGeometryItems(ProType.PRO_POINT).FirstOrDefault().ToPointCoords();
                        if (fromFits)
                        {
                            toCoords = dCoords;
                        }
                        else
                        {
                            fromCoords = dCoords;
                        }
                    }

                    // Collects segments of every bundle that contains this cable, matched either
                    // by its full name or by the part before ':'. Bundles keep their harness
                    // order, and each bundle's segments are flattened in place.
                    var segments = harness.Cables.Where(c => 
                        c.Type == ProCableType.PRO_CABLETYPE_BUNDLE &&
                        c.Cables?.Any(cbl => cbl.Name == cable.Name || cbl.Name == cable.Name.Split(':')[0]) == true).ToList().SelectMany(c => c.Segments).ToList();
                    var hasTrueWire = false;
                    // For a conductor, the segments of its parent cable (the name before ':') are
                    // inserted first, ahead of the bundle segments. hasTrueWire is true only when
                    // that parent actually has segments.
                    if (cable.Type == ProCableType.PRO_CABLETYPE_CONDUCTOR)
                    {
                        var trueWire = harness.Cables.FirstOrDefault(c =>
                            c.Type == ProCableType.PRO_CABLETYPE_CABLE && c.Name == cable.Name.Split(':')[0]);
                        if (trueWire != null)
                        {
                            segments.InsertRange(0, trueWire.Segments);
                            hasTrueWire = trueWire.Segments.Any();
                        }
                    }

                    // The -1 sentinel remains when the cable has no segments, so the code falls
                    // through to the cable.Length fallback or to the skip.
                    var partialDist = -1.0;
                    if (cable.Segments.Count > 0)
                    {
                        // The first attempt uses 1/1/1 inch tolerances for a conductor whose
                        // parent cable has segments, and 1/0.3/0.1 inch tolerances otherwise.
                        // These are the three fields assigned just before the call.
                        if (cable.Type == ProCableType.PRO_CABLETYPE_CONDUCTOR && hasTrueWire)
                        {
                            notTooFarRange = gts.InchesToModelUnits(1);
                            nearBundleRange = notTooFarRange;
                            intercurverange = notTooFarRange;
                        }
                        else
                        {
                            notTooFarRange = gts.InchesToModelUnits(1);
                            nearBundleRange = gts.InchesToModelUnits(0.3);
                            intercurverange = gts.InchesToModelUnits(0.1);
                        }

                        partialDist = GetSegmentsLengthBetweenPoints(harness, cable.Segments, segments, fromCoords, toCoords);
                        // On a non-positive result the two tolerance sets are swapped and the
                        // measurement is repeated once. For example, a plain wire tries 1/0.3/0.1
                        // first and then 1/1/1.
                        if (partialDist <= 0)
                        {
                            if (cable.Type == ProCableType.PRO_CABLETYPE_CONDUCTOR && hasTrueWire)
                            {
                                notTooFarRange = gts.InchesToModelUnits(1);
                                nearBundleRange = gts.InchesToModelUnits(0.3);
                                intercurverange = gts.InchesToModelUnits(0.1);
                            }
                            else
                            {
                                notTooFarRange = gts.InchesToModelUnits(1);
                                nearBundleRange = notTooFarRange;
                                intercurverange = notTooFarRange;
                            }

                            partialDist = GetSegmentsLengthBetweenPoints(harness, cable.Segments, segments, fromCoords, toCoords);
                        }
                    }

                    // Creo's full cable length is the fallback only when neither end was replaced
                    // by a datum point, that is, when both connection points directly hold one of
                    // the cable's connectors.
                    if (partialDist <= 0 && firstPointFits && secondPointFits)
                    {
                        partialDist = cable.Length;
                    }

                    if (partialDist <= 0)
                    {
                        errorHandlingService.Logger.Warn("Cannot determine length for " + startConnectionPoint.Designator + " - " + endConnectionPoint.Designator + " bundle segment by cable/wire " + cable.Name);
                        continue;
                    }

                    partialDistances.Add(partialDist);
                }
            }

            // The longest partial distance wins. For example, distances 120.5 and 118.0 give
            // 120.5, which is converted by CreoToAdLong and truncated toward zero by the int cast.
            if (partialDistances.Any())
            {
                bundleSegment.Length = (int)gts.CreoToAdLong(partialDistances.Max());
            }
            else
            {
                // In the warning, a connection point with more than one component is shown as
                // "Connector (A, B)"; otherwise its NameForUI is used.
                var startCpName = startConnectionPoint.Components.Count() > 1
                    ? "Connector (" + string.Join(", ", startConnectionPoint.Components) + ")"
                    : startConnectionPoint.NameForUI;
                var endCpName = endConnectionPoint.Components.Count() > 1
                    ? "Connector (" + string.Join(", ", endConnectionPoint.Components) + ")"
                    : endConnectionPoint.NameForUI;
                errorHandlingService.LogWarning(
                    $"Cannot determine the length for '{startCpName} - {endCpName}' bundle segment by any cable/wire");
            }

            return true;
        }

        /// <summary>
        /// Returns the position of the connection point in assembly space. It combines the
        /// connector component's placement with the origin of its coordinate system: "CS0", or the
        /// pin's CS when a pin is given. It returns null as soon as a listed connector is missing
        /// from the assembly, the named coordinate system is invalid, or no feature with that name
        /// exists.
        /// </summary>
        private double[] GetConnectionPointPosition(ProAssembly assembly, ConnectionPoint cp, Pin pin = null)
        {
            ProGeometryItem csys = null;
            DoubleMatrix connectorMatrix = null;
            foreach (var connectorDesignator in cp.Components)
            {
                var connector = assembly.Connectors.FirstOrDefault(c =>
                    c.IsConnector &&
                    c.Designator.Equals(connectorDesignator, StringComparison.InvariantCultureIgnoreCase));
                if (connector == null)
                {
                    return null;
                }

                var component = connector.GetComponent(assembly);

                // Overwritten on each pass, so the matrix used afterwards belongs to the component
                // whose coordinate system ended the loop, or to the last one tried.
                connectorMatrix = GeometryTransformService.ConvertCreoTransformToTransformation(component.Position)
                    .TransformationMatrix;
                var csidToFind = pin == null ? "CS0" : pin.CS;
                ProModelitem csmodelItem = component.ComponentModel.GetModelItemByName(ProType.PRO_CSYS, csidToFind);
                if (!csmodelItem.IsValid)
                {
                    return null;
                }

                // Prefers the connector's known coordinate system with the same model item id.
                // Failing that, it finds the feature by name in the component model and converts
                // it to a geometry item.
                csys = connector.CoordinateSystems.FirstOrDefault(c => c.ModelItemId == csmodelItem.ModelItemId);
                if (csys == null)
                {
                    var features = new AssemblyInspector(component.ComponentModel).GetFeatures().FirstOrDefault(f => f.ModelItemName == csidToFind);
                    if (features == null)
                    {
                        return null;
                    }

                    csys = connector.CStoGeomItem(features);
                }

                // The loop stops at the first component whose coordinate system resolves; if the
                // conversion yields null, the next component is tried.
                if (csys != null)
                {
                    break;
                }
            }

            // Stays at the zero vector when no coordinate system was found, so the result is then
            // just the connector's placement translation.
            var origin = new double[3];
            if (csys != null)
            {
                origin = csys.GeometryData.CsysData.Origin;
            }

            // A pure translation with no rotation and unit scale, so the product below places the
            // local coordinate system origin in assembly coordinates.
            var toMakeTransform =
                new BodyTransformation(origin[0], origin[1], origin[2], 0, 0, 0, 1, 1, 1);

            // The connector transform must stay on the left so the local offset is mapped through
            // the component's placement. For example, a component translated by (10,0,0) with no
            // rotation and an origin of (1,2,3) gives (11,2,3).
            var finalMatrix = connectorMatrix * toMakeTransform.TransformationMatrix;

            // Only the translation part of the combined matrix is returned; any rotation is
            // dropped.
            var toConvert = BodyTransformation.FromTransformationMatrix(finalMatrix);

            return new[] { toConvert.TranslationX, toConvert.TranslationY, toConvert.TranslationZ };
        }

        /// <summary>
        /// Handles only connection points with no components and returns null for all others. The
        /// position is the first point of the harness datum point whose name matches the designator
        /// case-insensitively, or null when no such datum exists.
        /// </summary>
        private double[] GetFreeConnectionPointCoords(ProHarness harness, ConnectionPoint cp)
        {
            if (cp.Components.Any())
            {
                return null;
            }

            var cpItem = harness.DatumPoints.FirstOrDefault(f =>
                f.ModelItemName.Equals(cp.Designator, StringComparison.CurrentCultureIgnoreCase));
            if (cpItem == null)
            {
                return null;
            }

            return cpItem.GetGeometryItems(ProType.PRO_POINT).FirstOrDefault().ToPointCoords();
        }
    }
}
