/*
 * Builds the precision choice lists: each public method takes one precision set from the standard
 * values service and passes it through WithDocumentEntry, which puts a document entry at the front
 * when a document is given.
 */
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    /// <summary>
    /// The precisions a precision list offers: "Document" (the document's value, -1) when there is a
    /// document, then the fixed precisions of the standard values (0-10 standard, 0-5 supported).
    /// </summary>
    internal static class PrecisionProvider
    {
        /// <summary>
        /// One service instance, created once and shared by both lists.
        /// </summary>
        private static readonly IStandardValuesService StandardValues = new StandardValuesService();

        public static IEnumerable<NumberPrecision> GetStandardDocumentNumberPrecisions(DrawingDocument document, DocumentPrecisionType precisionType)
        {
            return WithDocumentEntry(document, precisionType, StandardValues.StandardNumberPrecisions);
        }

        public static IEnumerable<NumberPrecision> GetSupportedDocumentNumberPrecisions(DrawingDocument document, DocumentPrecisionType precisionType)
        {
            return WithDocumentEntry(document, precisionType, StandardValues.SupportedNumberPrecisions);
        }

        private static IEnumerable<NumberPrecision> WithDocumentEntry(DrawingDocument document, DocumentPrecisionType precisionType, IEnumerable<NumberPrecision> precisions)
        {
            // A null document returns the service's set as it is; otherwise the document entry
            // comes first, and Concat is deferred, so the set is read each time the list is
            // enumerated.
            return document == null
                ? precisions
                : new NumberPrecision[] { new DocumentNumberPrecision(document, precisionType) }.Concat(precisions);
        }
    }
}
