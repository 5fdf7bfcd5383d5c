using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    [DataContract(Namespace= "http://www.melnotro.com/Designer.Mechatronic.Contracts")]
    public class BoardComponentType : ICloneable
    {
        private string internalId;
        /// <summary>
        /// Falls back to Id, which itself can fall back to CompanyComponentId.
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

        public BoardComponentType()
        {
            // Components is not serialized, so after deserialization this list stays as the
            // constructor left it.
            Components = new List<BoardComponent>();
        }
        
        [IgnoreDataMember] // Do not serialize the Melnotro WrappedComponent.
        public List<BoardComponent> Components { get; private set; }

        [DataMember] // Shape of the 3d body. Whether generic (three simple primitive shapes) detailed
        public ComponentBodyShape BodyShape { get; set; }

        [DataMember] // The desktop sends a set of properties of the component normally aquired from the supplier and a single footprint. The LayoutSubstrate sends all the actual data of the components in the Properties and a group of footprints for the group of different package sizes.
        public Tuple<string, string>[] Properties { get; set; }

        private string id;
        [DataMember]
        public string Id
        {
            // Returns the company component id when no explicit id is set. As a result the
            // serialized Id can carry the ccid value.
            get
            {
                if (!string.IsNullOrEmpty(id)) return id;
                return ccid;
            }
            set { id = value; }
        }
        
        private string ccid;
        [DataMember]
        public string CompanyComponentId
        {
            get { return ccid;}
            set { ccid = value; }
        }

        [IgnoreDataMember]
        public bool HasCCID => !string.IsNullOrEmpty(ccid);

        /// <summary>
        /// Library item and revision the type comes from; both empty for types without one.
        /// </summary>
        [DataMember]
        public string ItemGuid { get; set; }

        [DataMember]
        public string RevisionGuid { get; set; }

        /// <summary>
        /// Name of the native MCAD model in the data management system, when one is stored.
        /// </summary>
        [DataMember]
        public string DMSComponentName { get; set; }

        [DataMember]
        public bool IsFromLocalPcbLibrary { get; set; }

        /// <summary>
        /// Footprint (pattern) name and source library of the type, as the EDMD board reader (054)
        /// records them.
        /// </summary>
        [DataMember]
        public string FootprintId { get; set; }

        [DataMember]
        public string SourceLibraryReference { get; set; }

        /// <summary>
        /// Host body standing for the whole type (not placed per component), when there is one.
        /// </summary>
        [IgnoreDataMember]
        public object StandaloneBody { get; set; }

        /// <summary>
        /// Deep copy: the body shape is cloned, and each component is cloned and relinked to the
        /// new type. The Properties array is copied, but its tuples are shared; tuples are
        /// immutable.
        /// </summary>
        public object Clone()
        {
            // Id is read through its getter, so a clone of a type without its own id gets the ccid
            // stored as its explicit id.
            var ct = new BoardComponentType
            {
                Id = Id,
                CompanyComponentId = ccid,
                ItemGuid = ItemGuid,
                RevisionGuid = RevisionGuid,
                DMSComponentName = DMSComponentName,
                IsFromLocalPcbLibrary = IsFromLocalPcbLibrary,
                FootprintId = FootprintId,
                SourceLibraryReference = SourceLibraryReference,
                StandaloneBody = StandaloneBody,
                BodyShape = BodyShape == null ? null : BodyShape.Clone() as ComponentBodyShape
            };
            ct.Components = (Components ?? Enumerable.Empty<BoardComponent>()).Select(x => { var c = (BoardComponent)x.Clone(); c.ComponentType = ct; return c;}).ToList();
            if (Properties != null)
            {
                ct.Properties = (Tuple<string, string>[]) Properties.Clone();
            }
            return ct;
        }
    }
}
