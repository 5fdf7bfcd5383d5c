/*
 * Maps MBA part lists and section information between contract objects and
 * DataContract-serializable data classes, with one method for each direction. FromObject builds
 * the data form from a contract object, and ToObject rebuilds the contract object from it. Each
 * part is a caption and an id, and each section carries projection data plus an array of contours.
 * Null arrays stay null in both directions rather than becoming empty.
 */
using System.Linq;
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    [DataContract]
    internal class MbaInformationData
    {
        [DataMember]
        public MbaPartData[] Parts { get; set; }

        /// <summary>
        /// A null input returns null, so a missing information block is stored as an absent member
        /// rather than as an empty parts list.
        /// </summary>
        public static MbaInformationData FromObject(MbaInformation obj)
        {
            if (obj == null)
                return null;
            
            return new MbaInformationData()
                   {
                       Parts = obj.Parts?.Select(part => MbaPartData.FromObject(part)).ToArray()
                   };
        }

        /// <summary>
        /// Unlike FromObject, this always returns a new object, and a null Parts array is carried
        /// over as null.
        /// </summary>
        public MbaInformation ToObject()
        {
            var result = new MbaInformation();

            result.Parts = Parts?.Select(part => part.ToObject()).ToArray();

            return result;
        }
    }

    [DataContract]
    internal class MbaPartData
    {
        [DataMember]
        public string Caption { get; set; }

        [DataMember]
        public int Id { get; set; }

        /// <summary>
        /// Copies caption and id one to one, so a round trip through ToObject gives back both
        /// values unchanged.
        /// </summary>
        public static MbaPartData FromObject(MbaPartInfo obj)
        {
            return new MbaPartData()
                   {
                       Caption = obj.Caption,
                       Id = obj.Id,
                   };
        }

        public MbaPartInfo ToObject()
        {
            return new MbaPartInfo()
                   {
                       Caption = Caption,
                       Id = Id,
                   };
        }
    }

    [DataContract]
    internal class MbaSectionInformationData
    {
        [DataMember]
        public ProjectionStorageData ProjectionData { get; set; }
        [DataMember]
        public DrawingContourData[] SectionContoursData { get; set; }

        /// <summary>
        /// A null section returns null, and a null contour array stays null instead of becoming an
        /// empty array.
        /// </summary>
        public static MbaSectionInformationData FromObject(MbaSectionInformation obj)
        {
            if (obj == null)
                return null;

            var result = new MbaSectionInformationData()
                         {
                             ProjectionData = ProjectionStorageData.ToData(obj.ProjectionData)
                         };
            result.SectionContoursData = obj.MbaSectionContours?.Select(x => DrawingContourData.FromObject(x)).ToArray();

            return result;
        }

        /// <summary>
        /// A section stored without projection data or contours comes back with those properties
        /// null.
        /// </summary>
        public MbaSectionInformation ToObject()
        {
            var result = new MbaSectionInformation()
                         {
                             ProjectionData = this.ProjectionData?.ToObject(),
                         };
            result.MbaSectionContours = this.SectionContoursData?.Select(x => x.ToObject()).ToArray();

            return result;
        }
    }
}
