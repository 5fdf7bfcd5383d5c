/*
 * Converts lists of enclosure bodies to JSON strings and back, and makes body names unique.
 * Serializing a null or empty list gives an empty string, which deserializing maps back to an
 * empty list. A parse error is logged through the error-handling service and also yields an empty
 * list.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design.Board;
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace Melnotro.Designer.Mechatronic.Utils
{
    public static class EnclosureUtils
    {
        public static string SerializeToString(List<EnclosureBody> bodies)
        {
            return (bodies == null || !bodies.Any()) ? "" : JsonConvert.SerializeObject(bodies);
        }

        public static List<EnclosureBody> DeserializeFromString(string enclosureBodystring, IErrorHandlingService errorHandlingService)
        {
            if (string.IsNullOrEmpty(enclosureBodystring))
                return new List<EnclosureBody>();
            try
            {
                // Any exception from parsing is caught below, so callers get an empty list instead
                // of an exception.
                return JsonConvert.DeserializeObject<List<EnclosureBody>>(enclosureBodystring); ;
            }
            catch (Exception ex)
            {
                errorHandlingService.Logger.Error(ex, "Failed to extract enclusure parts due to " + ex.Message);
            }
            return new List<EnclosureBody>();
        }
        public static void ResolveNamesDuplication(List<EnclosureBody> bodies)
        {
            // The dictionary maps each original name to the number of times it has been seen so
            // far. For example, three bodies named A become A, A_1 and A_2: the count is 1 after
            // the first, then 2 while renaming the second to A_1, then 3 while renaming the third
            // to A_2.
            Dictionary<string, int> bodiesNamesUsageTable = new Dictionary<string, int>();
            foreach(var body in bodies)
            {
                if(bodiesNamesUsageTable.TryGetValue(body.Name, out int currentCount))
                {
                    bodiesNamesUsageTable[body.Name] = currentCount + 1;
                    body.Name = $"{body.Name}_{currentCount}";
                }
                else
                {
                    bodiesNamesUsageTable[body.Name] = 1;
                }
            }
        }
    }
}
