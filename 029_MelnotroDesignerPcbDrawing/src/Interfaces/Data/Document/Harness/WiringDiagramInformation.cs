/*
 * Collects the geometry of each source document of a wiring diagram and finds one by source name.
 * Dispose disposes every document geometry and then empties the list, so the object can be filled
 * again.
 */
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Harness;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Harness.Geometry;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Harness;

public class WiringDiagramInformation : IDisposable
{
    public List<HarnessGeometryInformation> DocumentGeometries { get; } = new List<HarnessGeometryInformation>();

    public WiringDiagramInformation() { }

    public WiringDiagramInformation(HarnessGeometryInformation geometry)
    {
        this.AddDocumentGeometry(geometry);
    }

    public void Dispose()
    {
        foreach (var doc in this.DocumentGeometries)
        {
            doc.Dispose();
        }
        this.DocumentGeometries.Clear();
    }

    public void AddDocumentGeometry(HarnessGeometryInformation geometry)
    {
        this.DocumentGeometries.Add(geometry);
    }

    public HarnessGeometryInformation FindDocumentGeometry(string source)
    {
        if (this.DocumentGeometries.Count == 0)
        {
            return null;
        }

        // A null or empty source returns the first geometry added. Otherwise the first geometry
        // whose file name matches, ignoring case, is returned, or null if none matches.
        if (string.IsNullOrEmpty(source))
        {
            return this.DocumentGeometries[0];
        }

        return this.DocumentGeometries
            .FirstOrDefault(x => x.SameSource(source));
    }
}
