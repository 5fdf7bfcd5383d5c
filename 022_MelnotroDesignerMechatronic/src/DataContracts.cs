/*
 * Converts board domain objects (3D body models, layers, copper layers and two-item tuples) to and
 * from serializable mirror classes marked for data-contract serialization. Each mirror class takes
 * a domain object in its constructor and copies the properties one to one. Its To… method builds a
 * new domain object from the stored values, so a round trip is constructor, serialize,
 * deserialize, then To…. The copper layer contract holds a list of model contracts and converts
 * each model in both directions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mechatronic
{
    [DataContract]
    class Board3dBodyModelDataContract
    {
        public Board3dBodyModelDataContract()
        {
        }


        /// <summary>
        /// Copies every model field, but the source's ModelFileHash is stored under the name
        /// ModelHash, so the serialized member name differs from the domain property.
        /// </summary>
        public Board3dBodyModelDataContract(Board3dBodyModelData value)
        {
            ModelDisplayName = value.ModelDisplayName;
            ModelIdOnServer = value.ModelIdOnServer;
            ModelFileExtension = value.ModelFileExtension;
            ModelNetName = value.ModelNetName;
            ModelHash = value.ModelFileHash;
        }

        [DataMember]
        public string ModelFileExtension { get; set; }

        [DataMember]
        public string ModelDisplayName { get; set; }

        [DataMember]
        public string ModelIdOnServer { get; set; }

        [DataMember]
        public string ModelNetName { get; set; }

        [DataMember]
        public string ModelHash { get; set; }

        /// <summary>
        /// Reverses the constructor field by field, mapping ModelHash back to ModelFileHash. Each
        /// call returns a new object.
        /// </summary>
        public Board3dBodyModelData ToBoard3dBodyModelData() => new Board3dBodyModelData  {
                                                                                             ModelDisplayName = ModelDisplayName, 
                                                                                             ModelIdOnServer = ModelIdOnServer, 
                                                                                             ModelFileExtension = ModelFileExtension, 
                                                                                             ModelNetName = ModelNetName,
                                                                                             ModelFileHash = ModelHash
                                                                                         };
    }

    /// <summary>
    /// Its members have private setters, so they are filled only by the constructor or by the
    /// serializer. It has no parameterless constructor.
    /// </summary>
    [DataContract]
    class BoardLayerDataContract
    {
        public BoardLayerDataContract(BoardLayer value)
        {
            Name = value.Name;
            LayerType = value.LayerType;
            Thickness = value.Thickness;
            LayerPosition = value.LayerPosition;
            PlatformLayerID = value.PlatformLayerID;
            LayerCategory = value.LayerCategory;
            LayerPhysicalCategory = value.LayerPhysicalCategory;
            LayerComponentPlacement = value.LayerComponentPlacement;
            LayerDielectricType = value.LayerDielectricType;
        }

        /// <summary>
        /// Rebuilds the layer from the nine fields the constructor copies. CopperThickness and
        /// DielectricThickness play no part in this conversion.
        /// </summary>
        public BoardLayer ToBoardLayer() => new BoardLayer
                                                {
                                                    Name = Name,
                                                    LayerType = LayerType,
                                                    Thickness = Thickness,
                                                    LayerPosition = LayerPosition,
                                                    PlatformLayerID = PlatformLayerID,
                                                    LayerCategory = LayerCategory,
                                                    LayerPhysicalCategory = LayerPhysicalCategory,
                                                    LayerComponentPlacement = LayerComponentPlacement,
                                                    LayerDielectricType = LayerDielectricType
                                                };

        [DataMember]
        public int CopperThickness { get; private set; }

        [DataMember]
        public int DielectricThickness { get; private set; }

        [DataMember]
        public BoardLayerCategory LayerCategory { get; private set; }

        [DataMember]
        public BoardLayerComponentPlacement LayerComponentPlacement { get; private set; }

        [DataMember]
        public BoardLayerDielectricType LayerDielectricType { get; private set; }

        [DataMember]
        public BoardLayerPhysicalCategory LayerPhysicalCategory { get; private set; }

        [DataMember]
        public BoardLayerPosition LayerPosition { get; private set; }

        [DataMember]
        public BoardLayerType LayerType { get; private set; }

        [DataMember]
        public string Name { get; private set; }

        [DataMember]
        public int PlatformLayerID { get; private set; }

        [DataMember]
        public int Thickness { get; private set; }
    }

    /// <summary>
    /// Unlike BoardLayerDataContract, its members have public setters, and it also carries the
    /// layer's 3D models as nested contracts.
    /// </summary>
    [DataContract]
    class BoardCopperLayerDataContract
    {
        public BoardCopperLayerDataContract(BoardCopperLayer value)
        {
            Name = value.Name;
            Thickness = value.Thickness;
            IsPadAndViaBarrelsSpecialLayer = value.IsPadAndViaBarrelsSpecialLayer;
            CopperRegions = value.CopperRegions;
            // If Models is null, the null-conditional leaves ModelData null instead of throwing.
            // ToList makes the models a concrete list that the serializer can write.
            ModelData = value.Models?.Select(x => new Board3dBodyModelDataContract(x)).ToList();
            PlatformLayerID = value.PlatformLayerID;
        }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public int PlatformLayerID { get; set; }

        [DataMember]
        public int Thickness { get; set; }
        
        [DataMember]
        public bool IsPadAndViaBarrelsSpecialLayer { get; set; }

        [DataMember]
        public List<Board3dBodyModelDataContract> ModelData { get; set; }
        
        [DataMember]
        public string CopperRegions { get; set; }

        /// <summary>
        /// Passes a null model sequence to the BoardCopperLayer constructor when ModelData is null,
        /// which mirrors the null case in the constructor.
        /// </summary>
        public BoardCopperLayer ToBoardCopperLayer() => 
            new BoardCopperLayer(Name, PlatformLayerID, Thickness, CopperRegions, ModelData?.Select(x => x.ToBoard3dBodyModelData()))
                            {
                                // IsPadAndViaBarrelsSpecialLayer is not a constructor argument, so
                                // it is set through the object initializer after construction.
                                IsPadAndViaBarrelsSpecialLayer = IsPadAndViaBarrelsSpecialLayer
                            };
    }

    /// <summary>
    /// Wraps Tuple&lt;T1, T2&gt;, whose items are read-only, in settable Item1 and Item2 members so
    /// the pair can be serialized as data members.
    /// </summary>
    [DataContract]
    class TupleDataContract<T1, T2>
    {
        public TupleDataContract()
        {
        }

        /// <summary>
        /// A null tuple throws NullReferenceException when its items are read.
        /// </summary>
        public TupleDataContract(Tuple<T1, T2> tuple)
        {
            Item1 = tuple.Item1;
            Item2 = tuple.Item2;
        }

        /// <summary>
        /// Returns a new Tuple, not the one passed to the constructor.
        /// </summary>
        public Tuple<T1, T2> ToTuple() => new Tuple<T1, T2>(Item1, Item2);

        [DataMember]
        public T1 Item1 { get; set; }

        [DataMember]
        public T2 Item2 { get; set; }
    }
}
