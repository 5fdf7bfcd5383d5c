using System;
using System.IO;
using DXP;

namespace Melnotro.ActiveManufacturing.Plugin.DxpIntegration
{
    /// <summary>
    /// This class is supposed to be a hybrid between the document and the project.
    /// While the document information from Melnotro explorer doesn't provide
    /// enough information, it can be used to retrieve the project and thus
    /// all required information.
    /// </summary>
    internal class AmfProjectDocument : IAmfSourceInfo, IEquatable<AmfProjectDocument>
    {
        /// <summary>
        /// Null object that doesn't require null testing.
        /// </summary>
        public static readonly AmfProjectDocument Empty = new AmfProjectDocument(null);
        
        /// <summary>
        /// Delegates to Object.Equals, which handles null on either side before calling the virtual
        /// Equals, so the operator never recurses into itself.
        /// </summary>
        public static bool operator ==(AmfProjectDocument a, AmfProjectDocument b)
        {
            return Object.Equals(a, b);
        }

        public static bool operator !=(AmfProjectDocument a, AmfProjectDocument b)
        {
            return !(a == b);
        }

        public AmfProjectDocument(DocumentInfo documentInfo)
        {
            DocumentInfo = documentInfo;
        }

        public DocumentInfo DocumentInfo { get; }

        /// <summary>
        /// Equality looks only at DocumentInfo, so any instance built with null counts as empty,
        /// not just this one.
        /// </summary>
        public bool IsEmpty => Equals(Empty);

        public bool HasDocument => DocumentInfo != null;

        public bool HasProject => Project != null;

        /// <summary>
        /// Online is a synonym for "Managed by AMF" and "Has Project" (Design Project or FreeDocument project).
        /// </summary>
        public bool IsOnline => HasProject && IsManaged;

        public string ProjectFullPath => Project?.DM_ProjectFullPath();

        public bool IsManaged => Id != null;

        public bool Equals(AmfProjectDocument other)
        {
            // The overloaded != ends in Object.Equals, which returns false for null without
            // calling back into this method.
            return ReferenceEquals(this, other) || // null objects can be compared
                   other != null &&
                   Object.Equals(DocumentInfo, other.DocumentInfo);
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            return obj is AmfProjectDocument other && Equals(other);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // Hashes the same field Equals compares, giving 0 for a null DocumentInfo.
            return DocumentInfo?.GetHashCode() ?? 0;
        }

        #region Implementation of IAmfSourceInfo
        public Guid? Id
        {
            get
            {
                // AMFUUID in Document context is weird; use Project context instead
                string uuid = Project?.DM_ManagedProjectGUID();
                if (string.IsNullOrEmpty(uuid))
                    return null;
                // A non-empty value that is not a GUID makes Guid.Parse throw, and IsManaged and
                // IsOnline pass that on.
                return Guid.Parse(uuid);
            }
        }

        public Guid? WorkspaceId
        {
            get
            {
                // LocationUUID in Document context is weird; use Project context instead
                string uuid = Project?.DM_VaultGUID();
                if (string.IsNullOrEmpty(uuid))
                    return null;
                return Guid.Parse(uuid);
            }
        }

        public AmfProjectKind Kind
        {
            get
            {
                // With no project path the extension is null and the check falls through.
                if (Path.GetExtension(ProjectFullPath)?.ToLower() == ".prjpcb")
                    return AmfProjectKind.Pcb;
                else if (Project == DXP.IDXPWorkSpaceHelper.DM_FreeDocumentsProject(DXP.GlobalVars.DXPWorkSpace))
                    return AmfProjectKind.FreeDocuments;
                return AmfProjectKind.Unknown;
            }
        }
        #endregion

        /// <summary>
        /// Looked up again on every access, so results follow the current workspace.
        /// </summary>
        private IDXPProject Project
        {
            get
            {
                if (DocumentInfo == null)
                    return null;
                return GetDxpProjectByDocumentName(DocumentInfo.FullPath);
            }
        }

        private IDXPProject GetDxpProjectByDocumentName(string documentName)
        {
            if (documentName == null)
                return null;
            var workSpace = DXP.IClientHelper.GetDXPWorkspace(DXP.GlobalVars.Client);
            if (workSpace == null)
                return null;
            var document = DXP.IDXPWorkSpaceHelper.DM_GetDocumentFromPath(workSpace, documentName);
            // A path the workspace does not know still gets the free documents project.
            if (document == null)
                return DXP.IDXPWorkSpaceHelper.DM_FreeDocumentsProject(workSpace); // must be a new unknown document
            return DXP.IDXPDocumentHelper.DM_Project(document);
        }
    }
}
