/*
 * Backs the shared serialized component storage with an Inventor part document and hands every
 * grouped read and write to ParamsStorage. With a null document, reads return empty strings and
 * writes do nothing.
 */
using System;
using System.Net.Mime;
using Melnotro.Designer.Mcad.InventorAddIn.InventorStorage;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Plugin.Common.Design;
using Inventor;
using PartDocumentExtension = Melnotro.Designer.Mcad.InventorAddIn.InventorStorage.PartDocumentExtension;

namespace Melnotro.Designer.Mcad.InventorAddIn.Design.Serialization
{
    public class SerializedInventorComponentStorage : Mechatronic.Plugin.Common.Design.Serialization.SerializedComponentStorage
        <PartDocument, ComponentOccurrence, SerializedInventorComponent>
    {
        /// <summary>
        /// Two to the eighteenth power, which is 262144.
        /// </summary>
        protected override int ChunkSize { get; } = Convert.ToInt32(Math.Pow(2, 18));
        public SerializedInventorComponentStorage(PartDocument doc, IErrorHandlingService errorHandlingService): base(doc, errorHandlingService)
        {
            // A null document is only logged here, not rejected.
            if (doc == null)
            {
                errorHandlingService.Logger.Error("SerializedInventorComponentStorage initialized with null PartDocument");
            }
        }

        protected override string GetProperty(PartDocument part, string groupName, string name)
        {
            if (part == null)
            {
                // Without a document, the result is an empty string rather than null.
                return string.Empty;
            }
            return ParamsStorage.GetParameter(part, groupName, name);
        }

        protected override void SetProperty(PartDocument part, string groupName, string name, string value)
        {
            if (part == null)
            {
                // Without a document, the value is dropped silently.
                return;
            }
            ParamsStorage.SetParameter(part, groupName, name, value);
        }
    }
}
