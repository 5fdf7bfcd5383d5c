using System.Collections.Generic;
using Melnotro.Designer.Mechatronic.Contracts.Design.Changes;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// Root of a multiboard design; Unit applies to all child transforms and ProjectId ties it to
    /// the repository project.
    /// </summary>
    public interface IMbaDesignData : Design.IWithProperties
    {
        BoardUnitType Unit { get; set; }
        string ProjectId { get; set; }

        List<IMbaObject> Children { get; set; }
    }

    /// <summary>
    /// Common members of every multiboard object; ObjectKind is read-only and tells which derived
    /// interface the instance implements.
    /// </summary>
    public interface IMbaObject
    {
        MbaObjectKind ObjectKind { get; }
        string Designator { get; set; }
        string Name { get; set; }
        string UID { get; set; }
        string PlatformID { get; set; }
        /// <summary>
        /// Placement of the object relative to its parent, as a matrix.
        /// </summary>
        LinearAlgebra.Matricies.DoubleMatrix LocalTransform { get; set; }
        /// <summary>
        /// Placement of the object in the whole assembly.
        /// </summary>
        LinearAlgebra.Matricies.DoubleMatrix Transform { get; set; }
        /// <summary>
        /// The host's object (e.g. the assembly component) standing for this one.
        /// </summary>
        object Instance { get; set; }

        /// <summary>
        /// Objects with the same group identifier are instances of one document (the same board
        /// project or 3D model), which is opened once for all of them.
        /// </summary>
        string GroupIdentifier { get; }
    }

    /// <summary>
    /// A nested multiboard part; it refers to a managed project and a specific revision of it by
    /// GUID.
    /// </summary>
    public interface IMbaPartMba : IMbaObject
    {
        string Title { get; set; }
        string ManagedProjectGuid { get; set; }
        string ProjectRevisionGuid { get; set; }
    }

    /// <summary>
    /// A mechanical body part carrying its 3D model data directly rather than a project reference.
    /// </summary>
    public interface IMbaPartBody : IMbaObject
    {
        string Title { get; set; }
        Board3dBodyModelData ModelData { get; set; }
    }

    /// <summary>
    /// A board part; like IMbaPartMba it references a managed project and revision by GUID.
    /// </summary>
    public interface IMbaPartPcb : IMbaObject
    {
        string Title { get; set; }
        string ManagedProjectGuid { get; set; }
        string ProjectRevisionGuid { get; set; }
    }

    /// <summary>
    /// Creates empty multiboard objects for a specific host application, since implementations are
    /// application specific.
    /// </summary>
    public interface IMbaObjectsFactory : IApplicationSpecific
    {
        IMbaDesignData CreateEmptyDesign();
        IMbaPartMba CreateMbaPart();
        IMbaPartBody CreateBodyPart();
        IMbaPartPcb CreatePcbPart();
    }

    /// <summary>
    /// Handles interaction with the Multiboard API for the client applications.
    /// </summary>
    public interface IMultiboardDesignService : IApplicationSpecific
    {
        /// <summary>
        /// Provides the "root" multiboard design data.
        /// </summary>
        /// <param name="project">The multiboard project</param>
        /// <param name="childPcbProjects">The board projects the assembly may hold</param>
        /// <param name="progressData">An optional progress callback.</param>
        /// <returns>Design entity for AD/Multiboard platforms. For SWPCB, null is returned.</returns>
        IMbaDesignData GetDesignData(ProjectData project, List<ProjectData> childPcbProjects, UiProgressData progressData = null);

        /// <summary>
        /// Applies the supplied changes to a Multiboard for a supplied project.
        /// </summary>
        /// <param name="project">The multiboard project</param>
        /// <param name="currentData">Currently installed resource data</param>
        /// <param name="changes">A design change as received by a help of the <see cref="IDesignChangeDetectionService"/></param>
        /// <param name="newDesignData">The design the changes come from</param>
        /// <param name="definedMbaPcbPaths">Local board files to use, by managed project guid</param>
        /// <param name="definedPcbVariants">Board variants to use, by managed project guid</param>
        /// <param name="progressData">An optional progress data</param>
        void ApplyChanges(ProjectData project, IMbaDesignData currentData, IMbaDesignData newDesignData, IList<DesignChangeItemsViewModel> changes,
            Dictionary<string, string> definedMbaPcbPaths = null, Dictionary<string, string> definedPcbVariants = null, UiProgressData progressData = null);

        /// <summary>
        /// Captures all referenced 3d models from the supplied multiboard design and uploads
        /// them to a collaboration server.
        /// </summary>
        void Upload3DModels(ProjectData project, IMbaDesignData designData);

        /// <summary>
        /// Returns all projects that are referenced by the supplied multiboard design. The consumer of this
        /// method is expected to upload those projects to a collaboration server (as designated by the multiboard
        /// design object), which enables remote-linking to these child projects.
        /// </summary>
        /// <param name="designData">A multiboard design</param>
        /// <returns>All linked projects.</returns>
        IEnumerable<ProjectData> GetChildProjectsToUpload(IMbaDesignData designData);

        /// <summary>
        /// Returns a value indicating whether the supplied multiboard design is valid and can be
        /// uploaded to a collaboration server. This method also populates the supplied warnings
        /// list, if some, that can occur during this validation, are detected.
        /// </summary>
        bool IsDesignValid(IMbaDesignData design, List<string> warnings);
    }
}
