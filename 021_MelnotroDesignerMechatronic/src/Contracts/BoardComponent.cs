using System.Runtime.Serialization;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    [DataContract(Namespace= "http://www.melnotro.com/Designer.Mechatronic.Contracts")]
    public class BoardComponent : BoardObject
    {
        private string internalId;
        /// <summary>
        /// Falls back to Id when no internal id is set. It is not a DataMember, so an explicit
        /// value is lost after serialization.
        /// </summary>
        public string InternalId
        {
            get
            {
                if (!string.IsNullOrEmpty(internalId)) return internalId;
                return Id;
            }
            set { internalId = value; }
        }

        [IgnoreDataMember] // Do not serialize the Melnotro WrappedComponent.
        public object Component { get; set; }

        [IgnoreDataMember] // Do not serialize the Melnotro WrappedComponent.
        public object StandaloneComponentBody { get; set; }

        [IgnoreDataMember] // Do not serialize the Melnotro WrappedComponent.
        public object ComponentShapeDummy { get; set; }

        /// <summary>
        /// Id is also the fallback for InternalId.
        /// </summary>
        [DataMember]
        public string Id { get; set; }

        [DataMember]
        public string VariantName { get; set; }

        [DataMember]
        public BoardComponentType ComponentType { get; set; }

        [DataMember]
        public BoardComponentPlacement Placement { get; set; }

        public override BoardObjectType ObjectType { get { return BoardObjectType.Component; } }

        [DataMember]
        public string Pattern { get; set; }

        /// <summary>
        /// Could be used for suggested component picker.
        /// There is no support in the UI for this information at the moment.
        /// </summary>
        [DataMember]
        public BoardComponentInfo SuggestedInfo { get; set; }


        /// <summary>
        /// Used when a BoardComponentType has components with different variants assigned to it. 
        /// This component then serves as template for the other components. 
        /// </summary>
        [DataMember]
        public BoardComponent SourceComponent { get; set; }

        [DataMember]
        public bool IsLocked { get; set; }

        /// <summary>The MCAD side places its own 3D body for this component.</summary>
        public bool IsMcadUsesOwn3dBody { get; set; }

        /// <summary>The component is a part of the enclosure.</summary>
        public bool PartOfEnclosure { get; set; }

        /// <summary>The MCAD instance of the component is held by assembly constraints (read by the MCAD exporters).</summary>
        public bool HasConstraints { get; set; }

        #region 3D body (if IsFree3DBody == true)
            
        [DataMember]
        public bool IsFree3DBody { get; set; }

        [DataMember]
        public double Free3DBody_RotationX { get; set; }

        [DataMember]
        public double Free3DBody_RotationY { get; set; }

        [DataMember]
        public double Free3DBody_RotationZ { get; set; }

        [DataMember]
        public int Free3DBody_StandoffHeight { get; set; }
        #endregion


        /// <summary>
        /// It is an int, so an unset value deserializes as 0.
        /// </summary>
        [DataMember] // optional, usually for stand alone 3d models: Bottom or Top; Default = Top
        public int LayerID { get; set; }

        #region Component Board Region
        
        [DataMember]
        public string BoardRegionName { get; set; }
        #endregion

        /// <summary>
        /// A shallow clone: Placement, ComponentType, SuggestedInfo and the wrapped objects are
        /// shared references. SourceComponent and an explicit internalId are not copied. Base
        /// fields are copied by AssignFrom.
        /// </summary>
        public override BoardObject Clone()
        {
            var clone = new BoardComponent
            {
                Id = Id,
                VariantName = VariantName,
                Placement = Placement,
                IsLocked = IsLocked,
                IsFree3DBody = IsFree3DBody,
                Free3DBody_RotationX = Free3DBody_RotationX,
                Free3DBody_RotationY = Free3DBody_RotationY,
                Free3DBody_RotationZ = Free3DBody_RotationZ,
                Free3DBody_StandoffHeight = Free3DBody_StandoffHeight,
                Component = Component,
                StandaloneComponentBody = StandaloneComponentBody,
                ComponentShapeDummy = ComponentShapeDummy,
                ComponentType = ComponentType,
                LayerID = LayerID,
                BoardRegionName = BoardRegionName,
                Pattern = Pattern,
                SuggestedInfo = SuggestedInfo
            };
            clone.AssignFrom(this);
            return clone;
        }
}

}
