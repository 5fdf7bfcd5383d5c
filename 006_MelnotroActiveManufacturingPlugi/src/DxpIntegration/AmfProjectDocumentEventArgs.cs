namespace Melnotro.ActiveManufacturing.Plugin.DxpIntegration
{
    using System;

    /// <summary>
    /// Represents the data of an AMF project document event.
    /// </summary>
    internal class AmfProjectDocumentEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AmfProjectDocumentEventArgs"/> class.
        /// </summary>
        public AmfProjectDocumentEventArgs(AmfProjectDocument projectDocument)
        {
            // May be null; this constructor does no checking.
            ProjectDocument = projectDocument;
        }

        /// <summary>
        /// Gets the project document.
        /// </summary>
        public AmfProjectDocument ProjectDocument { get; }
    }
}
