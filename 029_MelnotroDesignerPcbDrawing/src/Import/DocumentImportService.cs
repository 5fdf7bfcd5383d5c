/*
 * Opens a drawing file and chooses how to load it by its extension. Native drawing formats are
 * deserialized directly from a read-only file stream through the injected serialization service.
 * Schematic templates (.SCHDOT) go to a SchTemplateImporter, whose imports are satisfied through
 * the composition service before use. Any other extension causes an ArgumentException.
 */
using System;
using System.ComponentModel.Composition;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Import.Sch;
using JetBrains.Annotations;

namespace Melnotro.Designer.PcbDrawing.Import;

[Export(typeof(IDocumentImportService)), UsedImplicitly]
public class DocumentImportService : IDocumentImportService
{
    [Import]
    private IComponentCompositionService componentCompositionService = null!;

    [Import]
    private IDataSerializationService dataSerializationService = null!;

    /// <summary>
    /// Compares case-insensitively against the leading-dot form returned by Path.GetExtension, so
    /// ".pcbdwf" and ".PCBDWF" both match.
    /// </summary>
    private bool CheckExtension(string fileExt)
    {
        return string.Equals(fileExt, ".PCBDwf", StringComparison.OrdinalIgnoreCase)||
            string.Equals(fileExt, ".DwfDot", StringComparison.OrdinalIgnoreCase)||
            string.Equals(fileExt, ".DwsDot", StringComparison.OrdinalIgnoreCase)||
            string.Equals(fileExt, ".HarDot", StringComparison.OrdinalIgnoreCase)||
            string.Equals(fileExt, ".HarDwf", StringComparison.OrdinalIgnoreCase)||
            string.Equals(fileExt, ".MbDwf", StringComparison.OrdinalIgnoreCase)||
            string.Equals(fileExt, ".MbDot", StringComparison.OrdinalIgnoreCase);
    }

    [return: MaybeNull]
    public DrawingDocument ImportDocument(string documentFileName)
    {
        DrawingDocument document;
        var fileExt = Path.GetExtension(documentFileName);
        if (CheckExtension(fileExt))
        {
            // The using declaration disposes the stream when the method returns, which happens
            // after LoadDocument has finished reading it.
            using var stream = new FileStream(documentFileName, FileMode.Open, FileAccess.Read);
            document = dataSerializationService.LoadDocument(stream);
            return document;
        }
        if (string.Equals(fileExt, ".SCHDOT", StringComparison.OrdinalIgnoreCase))
        {
            var importer = new SchTemplateImporter();
            // The importer is created with new rather than by composition, so its [Import] members
            // must be filled here before ImportDocument is called.
            componentCompositionService.SatisfyImportsOnce(importer);
            return importer.ImportDocument(documentFileName);
        }
        // Any extension matched by neither branch ends here instead of returning null.
        throw new ArgumentException("Unrecognized file type: " + documentFileName);
    }
}
