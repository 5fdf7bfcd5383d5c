/*
 * Converts a harness cavity part to and from a data-contract record. ToData copies the pin, type,
 * part id, name and parameter dictionary, storing the parameters as an array of string tuples.
 * ToObject rebuilds the dictionary from those tuples and rewrites comma separators in the length
 * parameters to dots. It then constructs the cavity part info, passing Other to the type
 * conversion.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Harness;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    [DataContract]
    public class CavityPartData
    {
        /// <summary>
        /// Parameter keys whose values FixParamLengthValue normalizes; values under other keys are
        /// left as stored.
        /// </summary>
        private static readonly string[] ParamLengthNames = {"PullOffLength", "StripLength"};
        
        [DataMember]
        public string Pin { get; set;  }

        [DataMember]
        public int Type { get; set; }

        [DataMember]
        public string PartId { get; set; }
        
        [DataMember]
        public string PartName { get; set; }
        
        [DataMember]
        public Tuple<string, string>[] Params { get; set; }


        public static CavityPartData ToData(HarnessCavityPartInfo obj)
        {
            // A null parameter dictionary stays null here rather than becoming an empty array.
            var data = new CavityPartData()
            {
                Pin = obj.Pin,
                Type = obj.Type.ToDataV2(),
                PartId = obj.PartId,
                PartName = obj.PartName,
                Params = obj.Params?.Select(pair => new Tuple<string, string>(pair.Key, pair.Value))
                    .ToArray()
            };
            
            return data;
        }

        public HarnessCavityPartInfo ToObject()
        {
            // A null Params array yields a null dictionary, which FixParamLengthValue then skips.
            var paramList = Params?.ToDictionarySafe(param => param.Item1, param => param.Item2);
            FixParamLengthValue(paramList);

            return new HarnessCavityPartInfo(type: Type.ToObject(HarnessCavityPartType.Other),
                pin: Pin,
                partId: PartId,
                partName: PartName,
                paramList: paramList);
        }

        private void FixParamLengthValue(System.Collections.Generic.Dictionary<string, string> paramList)
        {
            if (paramList != null)
            {
                foreach (var paramName in paramList.Keys.Where(paramName => ParamLengthNames.Contains(paramName)))
                {
                    // Example: a stored StripLength of "2,5" becomes "2.5"; only commas are
                    // replaced.
                    paramList[paramName] = paramList[paramName].Replace(',', '.');
                }
            }
        }
    }
}
