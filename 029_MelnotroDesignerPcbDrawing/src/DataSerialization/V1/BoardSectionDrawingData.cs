/*
 * Converts a section drawing, with its projection data, board-section contours and per-component
 * contour lists, between contract object and serialized record. Each of the three parts is
 * optional. A null part is skipped on both the writing and the reading side, so it stays unset
 * rather than becoming empty.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Linq;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    [DataContract(Name = "BoardSectionDrawing")]
    class BoardSectionDrawingData
    {
        [DataMember]
        public ProjectionStorageData ProjectionData
        {
            get;
            set;
        }

        [DataMember]
        public DrawingContourData[] BoardSectionContoursData
        {
            get;
            set;
        }

        /// <summary>
        /// The component contours are kept as a sequence of key/value pairs rather than as a
        /// dictionary, and ToObject rebuilds the dictionary from it.
        /// </summary>
        [DataMember]
        public IEnumerable<KeyValuePair<string, DrawingContourData[]>> ComponentSectionContoursData
        {
            get;
            set;
        }

        public static BoardSectionDrawingData FromObject(Contracts.BoardSectionDrawing obj)
        {
            BoardSectionDrawingData data = new BoardSectionDrawingData();

            if (obj.ProjectionData != null)
            {
                data.ProjectionData = ProjectionStorageData.ToData(obj.ProjectionData);
            }

            if (obj.BoardSectionContours != null)
            {
                data.BoardSectionContoursData = obj.BoardSectionContours.Select(x => DrawingContourData.FromObject(x)).ToArray();
            }

            if (obj.ComponentSectionContours != null)
            {
                List<KeyValuePair<string, DrawingContourData[]>> list = new List<KeyValuePair<string, DrawingContourData[]>>();

                // One pair is written per dictionary key, holding that key's contours converted to
                // an array, so the pair order follows the dictionary's key enumeration.
                foreach (var key in obj.ComponentSectionContours.Keys)
                {
                    list.Add(new KeyValuePair<string, DrawingContourData[]>(key, obj.ComponentSectionContours[key].Select(x => DrawingContourData.FromObject(x)).ToArray()));
                }

                data.ComponentSectionContoursData = list;
            }

            return data;
        }

        public Contracts.BoardSectionDrawing ToObject()
        {
            Contracts.BoardSectionDrawing obj = new Contracts.BoardSectionDrawing();

            if (ProjectionData != null)
            {
                obj.ProjectionData = ProjectionData.ToObject();
            }

            if (BoardSectionContoursData != null)
            {
                obj.BoardSectionContours = BoardSectionContoursData.Select(x => x.ToObject()).ToArray();
            }

            if (ComponentSectionContoursData != null)
            {
                // Pairs are assigned through the indexer, so if a record holds the same key twice,
                // the later pair replaces the earlier one instead of throwing as Add would. A pair
                // whose value array is null makes Select throw.
                obj.ComponentSectionContours = new Dictionary<string, System.Collections.Generic.IEnumerable<Contracts.DrawingContour>>();

                foreach (var kvp in ComponentSectionContoursData)
                {
                    obj.ComponentSectionContours[kvp.Key] = kvp.Value.Select(x => x.ToObject()).ToArray();
                }
            }

            return obj;
        }
    }
}
