/*
 * Holds source and project parameter lists; LastUpdate stays DateTime.MinValue until set.
 */
using System;
using System.Collections.Generic;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public class DocumentParameters
    {
        public List<DrawingDocumentParameter> SourceDocumentParameters { get;set; }
        public List<DrawingDocumentParameter> ProjectParameters { get; set; }
        public DateTime LastUpdate { get; set; } = DateTime.MinValue;

    }
}
