using System;
using System.Collections.Generic;
using LinearAlgebra.Matricies;
using Melnotro.Designer.Mechatronic.Contracts.Design;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// An object placed in a multiboard assembly (MBA): its names, ids and placement; Instance is
    /// the host application's component for the session.
    /// </summary>
    public abstract class MbaObject : IMbaObject
    {
        public abstract MbaObjectKind ObjectKind { get; }
        public string Designator { get; set; }
        public string Name { get; set; }
        public string UID { get; set; }
        public string PlatformID { get; set; }
        public DoubleMatrix LocalTransform { get; set; }

        /// <summary>
        /// The objects are the assembly's own children, so their placement in the assembly is their local one: the
        /// hosts set and read it under this name, the multiboard export and change detection as LocalTransform.
        /// </summary>
        public DoubleMatrix Transform { get => LocalTransform; set => LocalTransform = value; }
        public object Instance { get; set; }

        /// <summary>
        /// The host component is held by assembly constraints.
        /// </summary>
        public bool HasConstraints { get; set; }

        public virtual string GroupIdentifier => UID;
    }

    /// <summary>
    /// A mechanical body of the assembly, exchanged as a 3D model.
    /// </summary>
    public class MbaPartBody : MbaObject, IMbaPartBody
    {
        public override MbaObjectKind ObjectKind => MbaObjectKind.BodyPart;
        public string Title { get; set; }
        public Board3dBodyModelData ModelData { get; set; }

        /// <summary>Axis-aligned box of the body in the assembly (coordinates), for its preview placeholder.</summary>
        public Melnotro.Designer.Mechatronic.Design.Model.BoundingBox BoundingBox { get; set; }

        public override string GroupIdentifier => ModelData?.ModelIdOnServer ?? ModelData?.ModelDisplayName ?? UID;
    }

    /// <summary>
    /// A board of the assembly: the managed (server) PCB project and revision it comes from.
    /// </summary>
    public class MbaPartPcb : MbaObject, IMbaPartPcb
    {
        public override MbaObjectKind ObjectKind => MbaObjectKind.PcbPart;
        public string Title { get; set; }
        public string ManagedProjectGuid { get; set; }
        public string ProjectRevisionGuid { get; set; }

        public override string GroupIdentifier => ManagedProjectGuid;

        /// <summary>
        /// Local file of the board's part document.
        /// </summary>
        public string DocumentPath { get; set; }
    }

    /// <summary>
    /// A nested multiboard assembly.
    /// </summary>
    public class MbaPartMba : MbaObject, IMbaPartMba
    {
        public override MbaObjectKind ObjectKind => MbaObjectKind.MbaPart;
        public string Title { get; set; }
        public string ManagedProjectGuid { get; set; }
        public string ProjectRevisionGuid { get; set; }
    }

    /// <summary>
    /// A multiboard design: its project, local folder, assembly parameters and the placed objects.
    /// </summary>
    public class MbaDesignData : IMbaDesignData, IWithProperties
    {
        public BoardUnitType Unit { get; set; }
        public string ProjectId { get; set; }
        public string ProjectFolder { get; set; }
        public List<IMbaObject> Children { get; set; } = new List<IMbaObject>();
        public Tuple<string, string>[] Properties { get; set; }
    }
}
