using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Harness.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Harness;

/// <summary>
/// Layout data for a harness: components, connection points, no-connects and bundles, plus drawing
/// geometry. Disposing it requires GeometryOperations to be set.
/// </summary>
public class LayoutDrawingInformation : IDisposable
{
    // This is a component in the source, which is associated with another part,...
    // which may not be in the diagram, so when we need to place this component, we need to know all associated parts
    public Dictionary<string, HarnessComponentInfo> Components { get; set; } = new();
    public Dictionary<string, ConnectionPointInfo> ConnectionPoints { get; set; } = new Dictionary<string, ConnectionPointInfo>();
    public Dictionary<string, NoConnectObjectInfo> NoConnectObjects { get; set; } = new Dictionary<string, NoConnectObjectInfo>();
    public List<HarnessBundleInfo> Bundles { get; set; } = new List<HarnessBundleInfo>();

    public LayoutDrawingInformation() { }

    public LayoutDrawingInformation(GeometryOperationGroup geometryOperations)
    {
        this.geometryOperations = geometryOperations;
    }

    public void Dispose()
    {
        this.geometryOperations.Dispose();
    }

    private GeometryOperationGroup geometryOperations;
    public GeometryOperationGroup GeometryOperations
    {
        get => this.geometryOperations;
        set => this.geometryOperations = value;
    }
    public Rect InternalBounds => this.geometryOperations.Bounds;
    public Rect Bounds { get; set; }
    public MeasurementSystem DocumentUnits { get; set; }

    /// <summary>
    /// Gets the component for this designator, creating and adding it if it does not exist yet. All
    /// Add methods below rely on this.
    /// </summary>
    private HarnessComponentInfo GetComponentInfo(string designator)
    {
        if (!Components.TryGetValue(designator, out HarnessComponentInfo part))
        {
            part = new HarnessComponentInfo(designator);
            Components.Add(designator, part);
        }
        return part;
    }
    
    public void AddPartCavity(string component, string pin, string cavityId, string cavityName, HarnessCavityPartType cavityType, Dictionary<string, string> paramList)
    {
        GetComponentInfo(component).AddPartCavity(pin, cavityId, cavityName, cavityType, paramList);
    }

    public void AddNoConnect(string designator, Dictionary<string, string> paramList)
    {
        // A later call with the same designator replaces the earlier entry.
        NoConnectObjects[designator] = new NoConnectObjectInfo(designator, paramList);
    }
    
    public void AddBundle(HarnessBundleInfo bundle)
    {
        Bundles.Add(bundle);
    }
    
    /// <summary>
    /// Builds the adjacency lists once. Returns false when there are no bundles or no connection
    /// points, so callers treat the graph as unusable.
    /// </summary>
    public bool EnsureBundleGraph()
    {
        if ((Bundles?.Count ?? 0) == 0 || (ConnectionPoints?.Count ?? 0) == 0)
            return false;

        // Uses the first point as a marker that the graph is already built. Bundles added after
        // the first build are therefore never linked in.
        if (ConnectionPoints.Values.First().ConnectedPoints != null)
            return true;

        foreach (var item in ConnectionPoints.Values)
            item.ConnectedPoints = new List<(ConnectionPointInfo, double Length)>();

        for (int i = 0; i < Bundles.Count; ++i)
        {
            // Bundles with a missing end id, or an id not found among the connection points, are
            // skipped.
            if (Bundles[i].EndVertexConnectionPontId1 != null &&
                Bundles[i].EndVertexConnectionPontId2 != null &&
                ConnectionPoints.TryGetValue(Bundles[i].EndVertexConnectionPontId1, out var startPoint) &&
                ConnectionPoints.TryGetValue(Bundles[i].EndVertexConnectionPontId2, out var endPoint))
            {
                // Edges go both ways. Parallel bundles between the same pair add two separate
                // entries.
                startPoint.ConnectedPoints.Add((endPoint, Bundles[i].Length));
                endPoint.ConnectedPoints.Add((startPoint, Bundles[i].Length));
            }
        }

        return true;
    }

    /// <summary>
    /// Walks the graph and revisits a point whenever a shorter path to it is found, so the result
    /// is the shortest path length. With A-B 10, B-C 1 and A-C 20, C from A gives 11.
    /// </summary>
    private double DistanceBetweenConnectionPoints(ConnectionPointInfo cp1, ConnectionPointInfo cp2)
    {
        var distanceMap = new Dictionary<ConnectionPointInfo, double>();
        var queue = new Queue<ConnectionPointInfo>();
        var best = double.MaxValue;

        distanceMap.Add(cp1, 0.0);

        queue.Enqueue(cp1);

        while (queue.Count > 0)
        {
            var current = queue.Dequeue();
            var currentDistance = distanceMap[current];

            for (var i = 0; i < current.ConnectedPoints.Count; ++i)
            {
                var next = current.ConnectedPoints[i].Item1;
                var distance = currentDistance + current.ConnectedPoints[i].Length;
                // Keeps the shortest length seen whenever the target shows up as a neighbour. If
                // start and end are the same point, the result is the length of a loop back to it,
                // or 0 when there is none.
                if (next == cp2)
                {
                    best = Math.Min(best, distance);
                }

                if (!distanceMap.TryGetValue(next, out var known) || distance < known)
                {
                    distanceMap[next] = distance;

                    queue.Enqueue(next);
                }
            }
        }

        // 0 also means the points are not connected. Callers cannot tell this apart from a real
        // zero length.
        return best == double.MaxValue ? 0.0 : best;
    }

    /// <summary>
    /// Any null id, unknown id or missing graph gives 0.
    /// </summary>
    public double DistanceBetweenConnectionPoints(string connectionPointId1, string connectionPointId2)
    {
        if (connectionPointId1 == null || connectionPointId2 == null)
            return 0.0;

        if (!EnsureBundleGraph())
            return 0.0;

        if (!ConnectionPoints.TryGetValue(connectionPointId1, out var cp1))
            return 0.0;

        if (!ConnectionPoints.TryGetValue(connectionPointId2, out var cp2))
            return 0.0;

        return DistanceBetweenConnectionPoints(cp1, cp2);
    }

    public string GetNoConnectParam(string designator, string name)
    {
        if (designator == null)
        {
            return null;
        }

        if (!this.NoConnectObjects.TryGetValue(designator, out var noConnect))
        {
            return null;
        }

        return noConnect.GetParamByName(name);
    }

    public void AddPartEmptyCavity(string component, string pin)
    {
        GetComponentInfo(component).AddPartEmptyCavity(pin);
    }

    public void AddPartEmptyCavity(string component, string pin, Dictionary<string, string> paramList)
    {
        // Unlike the two-argument overload, this stores a real Crimp entry with an empty id and
        // name so the parameters can still be looked up.
        GetComponentInfo(component).AddPartCavity(pin, string.Empty, string.Empty, HarnessCavityPartType.Crimp, paramList);
    }

    public void AddComponentAssociatedPart(string component, string part)
    {
        GetComponentInfo(component).AddAssociatedPart(part);
    }

    public void AddComponentAssociatedParts(string component, List<string> parts)
    {
        // Replaces any parts added so far and keeps the caller's list by reference.
        GetComponentInfo(component).AssociatedParts = parts;
    }
    
    public string GetCavityPartName(string component, string pin, HarnessCavityPartType cavityType)
    {
        if (component == null || pin == null)
        {
            return null;
        }

        if (Components.TryGetValue(component, out var harnessComponentInfo))
        {
            var cavityName = harnessComponentInfo.GetPartCavityName(cavityType, pin);
            
            return cavityName;
        }

        return null;
    }

    public string GetCavityPartParam(string component, string pin, HarnessCavityPartType cavityType, string name)
    {
        // A null pin gives null, like a null component.
        if (component != null && pin != null && Components.TryGetValue(component, out var harnessComponentInfo))
        {
            return harnessComponentInfo.GetPartCavityParam(cavityType, pin, name);
        }

        return null;
    }
    
    /// <summary>
    /// Checks if an object has associated parts (works with both components and connection points)
    /// </summary>
    /// <param name="designator">The designator/ID of the object</param>
    /// <returns>True if the object has associated parts defined, false otherwise</returns>
    public bool HasAssociatedParts(string designator)
    {
        // Components are checked first. If the same id is also a connection point, the connection
        // point is never consulted.
        if (string.IsNullOrEmpty(designator)) return false;
        
        // First check components dictionary
        if (Components != null && Components.TryGetValue(designator, out var component))
        {
            // An empty list still counts as having associated parts. Only null counts as none.
            return component.AssociatedParts != null;
        }
        
        // Then check connection points dictionary
        if (ConnectionPoints != null && ConnectionPoints.TryGetValue(designator, out var connectionPoint))
        {
            return connectionPoint.AssociatedParts != null;
        }
        
        return false;
    }
    
    /// <summary>
    /// Gets the associated parts for an object (works with both components and connection points)
    /// </summary>
    /// <param name="designator">The designator/ID of the object</param>
    /// <returns>List of associated parts, or null if none exist</returns>
    public List<string> GetAssociatedParts(string designator)
    {
        if (string.IsNullOrEmpty(designator)) return null;
        
        // First check components dictionary
        if (Components != null && Components.TryGetValue(designator, out var component))
        {
            return component.AssociatedParts;
        }
        
        // Then check connection points dictionary
        if (ConnectionPoints != null && ConnectionPoints.TryGetValue(designator, out var connectionPoint))
        {
            return connectionPoint.AssociatedParts;
        }
        
        return null;
    }
}
