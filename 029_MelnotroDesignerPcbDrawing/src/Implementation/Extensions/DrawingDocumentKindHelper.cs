using System;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Extensions
{
    /// <summary>
    /// What a drawing kind is drawn from: PCB drawings (documents and their sheet/document templates) from a
    /// PCB, harness drawings from a harness layout drawing, multi-board drawings from a multi-board
    /// assembly; and the kind a drawing file's extension stands for.
    /// </summary>
    public static class DrawingDocumentKindHelper
    {
        public static bool IsHarnessDocument(this DrawingDocumentKind kind)
        {
            return kind == DrawingDocumentKind.HarnessDocument || kind == DrawingDocumentKind.HarnessDocumentTemplate;
        }

        public static bool IsMultiBoardDocument(this DrawingDocumentKind kind)
        {
            return kind == DrawingDocumentKind.MultiBoardDocument || kind == DrawingDocumentKind.MultiBoardDocumentTemplate;
        }

        /// <summary>
        /// Sheet and document templates of every kind.
        /// </summary>
        public static bool IsTemplate(this DrawingDocumentKind kind)
        {
            return kind == DrawingDocumentKind.SheetTemplate || kind == DrawingDocumentKind.DocumentTemplate
                || kind == DrawingDocumentKind.HarnessDocumentTemplate || kind == DrawingDocumentKind.MultiBoardDocumentTemplate;
        }

        public static bool IsPCBDocument(this DrawingDocumentKind kind)
        {
            return !kind.IsHarnessDocument() && !kind.IsMultiBoardDocument();
        }

        /// <summary>
        /// The host's document kind of the documents a drawing of this kind is made from.
        /// </summary>
        public static string GetSourceDocumentKind(this DrawingDocumentKind kind)
        {
            if (kind.IsHarnessDocument())
                return "HarnessLayoutDrawing";
            if (kind.IsMultiBoardDocument())
                return "MultiBoardAssembly";
            return "PCB";
        }

        /// <summary>
        /// The host's document kind a new drawing of this kind is created as (templates as the drawings of their kind).
        /// </summary>
        public static string GetServerDocumentKind(this DrawingDocumentKind kind)
        {
            if (kind.IsHarnessDocument())
                return Constants.HarnessDrawingDocumentKind;
            if (kind.IsMultiBoardDocument())
                return Constants.MultiBoardDrawingDocumentKind;
            return Constants.PcbDrawingDocumentKind;
        }

        /// <summary>
        /// The drawing kind of a file extension (with its dot, any case); unknown extensions are regular
        /// PCB drawings.
        /// </summary>
        public static DrawingDocumentKind DrawingDocumentKindFromExt(this string extension)
        {
            switch (extension?.ToLowerInvariant())
            {
                case ".dwsdot":
                    return DrawingDocumentKind.SheetTemplate;
                case ".dwfdot":
                    return DrawingDocumentKind.DocumentTemplate;
                case ".hardwf":
                    return DrawingDocumentKind.HarnessDocument;
                case ".hardot":
                    return DrawingDocumentKind.HarnessDocumentTemplate;
                case ".mbdwf":
                    return DrawingDocumentKind.MultiBoardDocument;
                case ".mbdot":
                    return DrawingDocumentKind.MultiBoardDocumentTemplate;
                default:
                    return DrawingDocumentKind.RegularDocument;
            }
        }
    }
}
