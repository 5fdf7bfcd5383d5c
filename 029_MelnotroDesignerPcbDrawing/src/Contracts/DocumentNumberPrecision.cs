using System;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// The number precision selected according to the precision type and to the corresponding precision value of a specific document
    /// </summary>
    public class DocumentNumberPrecision : NumberPrecision
    {
        /// <summary>
        /// The document is read each time text is created, so the label follows later changes to
        /// the document options.
        /// </summary>
        private DrawingDocument document;
        private DocumentPrecisionType documentPrecisionType;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="document"></param>
        /// <param name="documentPrecisionType"></param>
        public DocumentNumberPrecision(DrawingDocument document, DocumentPrecisionType documentPrecisionType) : base(0)
        {
            this.document = document;
            this.documentPrecisionType = documentPrecisionType;
            // -1 marks "use the document value"; CreateText resolves it lazily instead of copying
            // the number here.
            this.Value = -1;
        }

        /// <inheritdoc />
        public override string ToString()
        {
            // Gets the text corresponding to the specific given value
            return this.CreateText(this.Value);
        }

        /// <inheritdoc />
        protected override string CreateText(int precision)
        {
            // Return the corresponding precisions according to the document precision type
            if (precision == -1)
                switch (this.documentPrecisionType)
                {
                    // Only -1 maps to the document; any other precision, including 0, is formatted
                    // as a fixed value.
                    case DocumentPrecisionType.PrimaryNominal:
                        return string.Format("Document : {0}", base.CreateText(this.document.DocumentOptions.PrimaryNominalPrecision));
                    case DocumentPrecisionType.PrimaryTolerance:
                        return string.Format("Document : {0}", base.CreateText(this.document.DocumentOptions.PrimaryTolerancePrecision));
                    case DocumentPrecisionType.DualNominal:
                        return string.Format("Document : {0}", base.CreateText(this.document.DocumentOptions.DualNominalPrecision));
                    case DocumentPrecisionType.DualTolerance:
                        return string.Format("Document : {0}", base.CreateText(this.document.DocumentOptions.DualTolerancePrecision));
                    default:
                        // Reached only for a precision type not listed above; the display text
                        // then fails instead of showing a wrong value.
                        throw new Exception();
                }
            else
                return base.CreateText(precision);
        }
    }
}
