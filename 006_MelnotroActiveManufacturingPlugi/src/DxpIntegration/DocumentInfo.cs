// Written for this part (no file held it): the host document an AmfProjectDocument stands for, as
// ProjectProvider, AmfProjectDocument, AmfAppManager and the PCB integration read it.
namespace Melnotro.ActiveManufacturing.Plugin.DxpIntegration
{
    using System;
    using DXP;

    /// <summary>
    /// A host server document with its path and kind; two infos are equal when they name the same file.
    /// </summary>
    internal class DocumentInfo : IEquatable<DocumentInfo>
    {
        private const string DocKindPcb = "PCB";

        public DocumentInfo(IServerDocument document)
        {
            Document = document;
            FullPath = document.GetFileName();
            Kind = string.Equals(document.GetKind(), DocKindPcb, StringComparison.OrdinalIgnoreCase) ? AmfDocumentKind.Pcb : AmfDocumentKind.Unknown;
        }

        public IServerDocument Document { get; }

        public string FullPath { get; }

        public AmfDocumentKind Kind { get; }

        public bool Equals(DocumentInfo other)
        {
            return other != null && string.Equals(FullPath, other.FullPath, StringComparison.OrdinalIgnoreCase);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as DocumentInfo);
        }

        public override int GetHashCode()
        {
            return FullPath?.ToUpperInvariant().GetHashCode() ?? 0;
        }
    }
}
