/*
 * Caches connector body models under case-insensitive keys derived from their names. A cached
 * model is returned when its stored hash matches; otherwise the caller's factory is called with
 * the first free suffixed name. Remove drops the entry that holds a given model instance.
 */
using System;
using System.Collections.Generic;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Core.Utils;

namespace Melnotro.Designer.Mechatronic.Design.Harness
{
    public class HarnessConnectorModels
    {
        /// <summary>
        /// Each value pairs the identity hash with its model, and the comparer makes names such as
        /// "J1" and "j1" share one slot.
        /// </summary>
        private readonly Dictionary<string, Tuple<string, Board3dBodyModelData>> models = new Dictionary<string, Tuple<string, Board3dBodyModelData>>(StringComparer.OrdinalIgnoreCase);

        public Board3dBodyModelData GetOrCreate(string modelName, string hash, string designItemId, Func<string, Board3dBodyModelData> createModel)
        {
            // Without a hash, identity falls back to the design item id.
            var newHash = string.IsNullOrEmpty(hash) ? ("DesignItemId:" + designItemId) : hash;
            var newModelName = modelName;

            // Probes modelName, then modelName_1, modelName_2 and so on, until a key is free or
            // its hash matches.
            for (int i = 1; models.TryGetValue(GetModelKey(newModelName), out Tuple<string, Board3dBodyModelData> cachedModel); i++)
            {
                if (cachedModel.Item1 == newHash)
                    return cachedModel.Item2; // the same connector model as the connector we're trying to add 

                newModelName = $"{modelName}_{i}";
            }

            var model = createModel(newModelName);
            models[GetModelKey(newModelName)] = Tuple.Create(newHash, model);

            return model;
        }

        public void Remove(Board3dBodyModelData model)
        {
            foreach (var m in models)
                if (m.Value.Item2 == model)
                {
                    // Returning at once avoids enumerating the dictionary after it has changed.
                    models.Remove(m.Key);
                    return;
                }
        }

        private static string GetModelKey(string modelName)
        {
            return FileUtils.RemoveIllegalCharactersInModelName(modelName, false, -1);
        }
    }
}
