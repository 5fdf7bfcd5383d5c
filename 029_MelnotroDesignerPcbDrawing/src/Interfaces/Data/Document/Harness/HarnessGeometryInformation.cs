/*
 * Pairs a root geometry group with the name of the document it was read from. SameSource compares
 * only file names, ignoring directories and letter case, so C:\a\Wiring.dat and wiring.DAT match.
 */
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Harness.Geometry;
using System;
using System.IO;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Harness;

public class HarnessGeometryInformation : IDisposable
{
    // This is the name of the source file
    // This is useful to track the state of the the wiring diagram

    public string SourceDocumentName { get; set; }

    public HarnessGeometryInformation()
    {
    }

    public HarnessGeometryInformation(GeometryOperationGroup geometryOperations, string documentName)
    {
        this.GeometryOperations = geometryOperations;
        this.SourceDocumentName = documentName;
    }

    public void Dispose()
    {
        // GeometryOperations must be set before Dispose; it releases the whole group tree.
        this.GeometryOperations.Dispose();
    }

    public bool SameSource(string source)
    {
        return string.Equals(
            Path.GetFileName(this.SourceDocumentName),
            Path.GetFileName(source),
            StringComparison.OrdinalIgnoreCase);
    }

    public GeometryOperationGroup GeometryOperations { get; set; }
    /// <summary>
    /// InternalBounds is the union of the drawn geometry, while Bounds is a separate value set by
    /// callers.
    /// </summary>
    public Rect InternalBounds => this.GeometryOperations.Bounds;
    public Rect Bounds { get; set; }
}
