/*
 * Keeps a cached list of serialized components for one part and stores it as JSON split across
 * numbered string attributes of that part. The constructor loads the attributes once. Adding,
 * updating and removing change only the in-memory list until Save blanks the stored chunks and
 * writes new ones. Chunk 0 starts with the chunk count and a space, which tells a later load how
 * many attributes to read. Subclasses supply attribute access and the maximum chunk length.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Analitycs;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;
using Newtonsoft.Json;

namespace Melnotro.Designer.Mechatronic.Plugin.Common.Design.Serialization
{
    public abstract class SerializedComponentStorage<TPart, TComp, TSerializedComponent> where TPart : class where TSerializedComponent : SerializedComponent<TComp>, new()
    {
        private readonly IErrorHandlingService errorHandlingService;
        private readonly List<TSerializedComponent> cachedComponents;
        /// <summary>
        /// Must be greater than 10, because the first chunk gives up 10 characters for the count
        /// prefix.
        /// </summary>
        protected abstract int ChunkSize { get; }
        protected abstract string GetProperty(TPart part, string groupName, string name);
        protected abstract void SetProperty(TPart part, string groupName, string name, string value);
        private static string MelnotroSerializedComponentsGroupName => "MelnotroSerializedComponentsGroup";
        /// <summary>
        /// Fallback key base. Loading and clearing read it when no chunk exists under the current
        /// name, but Save writes only the current name.
        /// </summary>
        private static string MelnotroSerializedComponentsNameOld => "MelnotroSerializedComponents";
        private static string MelnotroSerializedComponentsName => "MelnotroSerComp";

        private readonly char chunksAmountSeparator = ' ';

        public SerializedComponentStorage(TPart part, IErrorHandlingService errorHandlingService)
        {
            this.errorHandlingService = errorHandlingService;
            Part = part;
            // A parse failure leaves an empty cache and sets IsStorageCorrupted. Callers can check
            // it before a Save overwrites the stored chunks with that empty list.
            cachedComponents = InitComponents(out var isStorageCorrupted);
            IsStorageCorrupted = isStorageCorrupted;
        }
        public bool IsStorageCorrupted { get; }

        public TPart Part { get; set; }

        /// <summary>
        /// Reads chunks 0 to count-1 under the key base GetSavedChunksCount found and skips empty
        /// ones. It drops the count prefix from chunk 0 and joins the rest before deserializing.
        /// Only JsonException is caught; it is logged and marked as corruption.
        /// </summary>
        private List<TSerializedComponent> InitComponents(out bool isStorageCorrupted)
        {
            isStorageCorrupted = false;
            var chunksAmount = GetSavedChunksCount(out var old);
            if (chunksAmount <= 0)
            {
                return new List<TSerializedComponent>();
            }

            var fullJsonString = new StringBuilder();
            for (var idx = 0; idx < chunksAmount; idx++)
            {
                var jsonChunk = GetProperty(Part, MelnotroSerializedComponentsGroupName,
                    old ? $"{MelnotroSerializedComponentsNameOld}_{idx}" : $"{MelnotroSerializedComponentsName}_{idx}");
                if (string.IsNullOrEmpty(jsonChunk)) continue;
                if (idx == 0)
                {
                    // Cuts everything up to and including the first space, so "3 [{..." becomes
                    // "[{...".
                    var amountSeparatorPosition = jsonChunk.IndexOf(chunksAmountSeparator);
                    jsonChunk = jsonChunk.Substring(amountSeparatorPosition + 1);
                }

                fullJsonString.Append(jsonChunk);
            }

            if (fullJsonString.Length == 0)
            {
                return new List<TSerializedComponent>();
            }

            try
            {
                var serializedComponents = JsonConvert.DeserializeObject<List<TSerializedComponent>>(fullJsonString.ToString(), serializerSettings);
                return serializedComponents;
            }
            catch (JsonException e)
            {
                errorHandlingService.Logger.Error("Failed to read serialized components, message " + e.Message);
                isStorageCorrupted = true;
                return new List<TSerializedComponent>();
            }
        }

        /// <summary>
        /// The new list stops callers from adding or removing cached entries, but its elements are
        /// the cached objects themselves.
        /// </summary>
        public IReadOnlyCollection<TSerializedComponent> GetSerializedComponents()
        {
            return new List<TSerializedComponent>(cachedComponents);
        }

        
        /// <summary>
        /// Matching on Designator keeps at most one entry per designator through this method. The
        /// cache stores the result of ToSerializedComponent, not the proxy.
        /// </summary>
        public void AddOrUpdateSerializedComponent(IMcadComponentProxy<TComp> component)
        {
            using var logger = new ScopesLogger(errorHandlingService, false);
            logger.Trace($"Add or update component with designator {component.Designator} into serialized storage.");
            var previousFusionComponent = cachedComponents.FirstOrDefault(c => c.Designator == component.Designator);
            if (previousFusionComponent != null)
            {
                logger.Trace(
                    $"Component with designator {component.Designator} is already present in storage, so replace it.");
                cachedComponents.Remove(previousFusionComponent);
            }

            cachedComponents.Add(component.ToSerializedComponent<TSerializedComponent>());
        }

        /// <summary>
        /// Removes only the first entry with that designator and ignores unknown designators.
        /// </summary>
        public void RemoveSerializedComponentFromStorage(string designator)
        {
            var fusionComponent = cachedComponents.FirstOrDefault(fusionComponent => fusionComponent.Designator == designator);
            if (fusionComponent != null)
            {
                cachedComponents.Remove(fusionComponent);
            }
        }

        /// <summary>
        /// Blanks every stored chunk first, including fallback-named ones, then copies each cached
        /// component again and writes the list as one JSON array.
        /// </summary>
        public void Save()
        {
            using var logger = new ScopesLogger(errorHandlingService, false);
            RemoveSavedChunks();
            var jsonString = JsonConvert.SerializeObject(cachedComponents.Select(proxy => proxy.ToSerializedComponent<TSerializedComponent>()), serializerSettings);
            var paramsList = SplitToChunks(jsonString, ChunkSize).ToList();
            if (!paramsList.Any())
            {
                return;
            }

            // Three chunks give chunk 0 the text "3 " followed by its original content.
            paramsList[0] = $"{paramsList.Count}{chunksAmountSeparator}{paramsList[0]}";
            for (var idx = 0; idx < paramsList.Count; idx++)
            {
                var key = $"{MelnotroSerializedComponentsName}_{idx}";
                SetProperty(Part, MelnotroSerializedComponentsGroupName, key, paramsList[idx]);
            }

            logger.Debug($"Saved {cachedComponents.Count} hidden components in {paramsList.Count} attribute chunks.");
        }

        /// <summary>
        /// The first chunk is 10 characters shorter to leave room for the count prefix, later
        /// chunks use the full length, and the last takes what remains. With a maximum of 100 and
        /// 250 characters the chunks are 90 (0–89), 100 (90–189) and 60 (190–249). An empty input
        /// yields no chunks.
        /// </summary>
        private IEnumerable<string> SplitToChunks(string inputString, int chunkMaximumLength)
        {
            var chunkLength = chunkMaximumLength - 10;
            var reserved = false;
            for (var i = 0; i < inputString.Length; i += chunkLength)
            {
                if (i > 0 && !reserved)
                {
                    chunkLength += 10;
                    reserved = true;
                }

                if (chunkLength + i > inputString.Length)
                {
                    chunkLength = inputString.Length - i;
                }

                yield return inputString.Substring(i, chunkLength);
            }
        }

        /// <summary>
        /// Reads the count from chunk 0 under the current key base, or from the fallback base if
        /// that is empty, and reports which base it used. Returns 0 when no chunk exists, when the
        /// first space is missing or at position 0, or when the text before it isn't an integer.
        /// </summary>
        private int GetSavedChunksCount(out bool oldformat)
        {
            var firstKey = $"{MelnotroSerializedComponentsName}_0";
            oldformat = false;
            var amountParam = GetProperty(Part, MelnotroSerializedComponentsGroupName, firstKey);
            if (string.IsNullOrEmpty(amountParam))
            {
                oldformat = true;
                amountParam = GetProperty(Part, MelnotroSerializedComponentsGroupName, $"{MelnotroSerializedComponentsNameOld}_0");
                if (string.IsNullOrEmpty(amountParam))
                {
                    return 0;
                }
            }
            var amountSeparatorPosition = amountParam.IndexOf(chunksAmountSeparator);
            if (amountSeparatorPosition <= 0)
            {
                return 0;
            }

            if (!int.TryParse(amountParam.Substring(0, amountSeparatorPosition), out var amount))
            {
                return 0;
            }

            return amount;
        }

        /// <summary>
        /// Sets empty strings, which GetSavedChunksCount and InitComponents treat as absent because
        /// they test with IsNullOrEmpty.
        /// </summary>
        private void RemoveSavedChunks()
        {
            var amount = GetSavedChunksCount(out var old);
            if (amount <= 0)
            {
                return;
            }

            for (var idx = 0; idx < amount; idx++)
            {
                var key = old ? $"{MelnotroSerializedComponentsNameOld}_{idx}" : $"{MelnotroSerializedComponentsName}_{idx}";
                SetProperty(Part, MelnotroSerializedComponentsGroupName, key, string.Empty);
            }
        }
        
        /// <summary>
        /// Load and save share these settings, so both see only the InternalDict of each component.
        /// </summary>
        private static readonly JsonSerializerSettings serializerSettings = new JsonSerializerSettings
        {
            ContractResolver = new SerializedComponentContractResolver()
        };
    }



}
