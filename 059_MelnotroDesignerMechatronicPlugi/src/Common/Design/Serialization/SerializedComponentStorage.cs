using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;
using Newtonsoft.Json;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;

namespace Melnotro.Designer.Mechatronic.Plugin.Common.Design.Serialization
{
    /// <summary>
    /// Used to store (and restore from) JSON AD attribute collection.
    /// </summary>
    public abstract class SerializedComponentStorage<TPart, TComp, TSerializedComponent>
        where TPart : class
        where TSerializedComponent : SerializedComponent<TComp>, new()
    {
        // DI
        private readonly IErrorHandlingService errorHandlingService;

        // We are using a number of chunks to bypass attribute length limitation.
        private readonly char chunksAmountSeparator = ' ';
        /// <summary>
        /// In-memory working set; changes reach the document only when Save is called.
        /// </summary>
        private readonly List<TSerializedComponent> cachedComponents;

        protected abstract int ChunkSize { get; }
        protected abstract string GetProperty(TPart part, string groupName, string name);
        protected abstract void SetProperty(TPart part, string groupName, string name, string value);

        private static string MelnotroSerializedComponentsGroupName => "MelnotroSerializedComponentsGroup";
        private static string MelnotroSerializedComponentsNameOld => "MelnotroSerializedComponents";
        private static string MelnotroSerializedComponentsName => "MelnotroSerComp";
        private static JsonSerializerSettings serializerSettings = new JsonSerializerSettings
        {
            ContractResolver = new SerializedComponentContractResolver()
        };

        /// <summary>
        /// Initialize a serializer.
        /// </summary>
        public SerializedComponentStorage(TPart part, IErrorHandlingService errorHandlingService)
        {
            this.errorHandlingService = errorHandlingService;
            Part = part;
            // Reads the attributes once at construction; later external changes to the attributes
            // are not seen.
            cachedComponents = InitComponents(out var isStorageCorrupted);
            IsStorageCorrupted = isStorageCorrupted;
        }

        public bool IsStorageCorrupted { get; }

        /// <summary>
        /// Contains wrapper object that on disk goes to attribute chunks.
        /// </summary>
        public TPart Part { get; set; } // this should be Document, but we can't use it as unit test have no access to Melnotro Libraries

        private List<TSerializedComponent> InitComponents(out bool isStorageCorrupted)
        {
            isStorageCorrupted = false;

            // Make sure that data is actual and get chunks count
            int chunksCount = GetSavedChunksCount(out bool oldFormat);
            // Zero covers both no data and an unreadable count header.
            if (chunksCount <= 0)
                return new List<TSerializedComponent>();

            // Retrieve and cache json string from attribute chunks
            StringBuilder jsonSerializedComponentsBuilder = new StringBuilder();
            for (int i = 0; i < chunksCount; i++)
            {
                var chunk = GetProperty(Part, MelnotroSerializedComponentsGroupName, oldFormat ? $"{MelnotroSerializedComponentsNameOld}_{i}" : $"{MelnotroSerializedComponentsName}_{i}");
                if (!string.IsNullOrEmpty(chunk))
                {
                    // Only chunk 0 carries the "count " header, so only that chunk is trimmed.
                    if (i == 0)
                    {
                        // If the separator is missing, IndexOf gives -1, so Substring(0) keeps the
                        // whole chunk.
                        var index = chunk.IndexOf(chunksAmountSeparator);
                        chunk = chunk.Substring(index + 1); // remove chunks amount
                    }

                    jsonSerializedComponentsBuilder.Append(chunk);
                }
            }
            string json = jsonSerializedComponentsBuilder.ToString();
            // Every chunk was empty, so this is treated as no components rather than as
            // corruption.
            if (json.Length == 0)
                return new List<TSerializedComponent>();

            try
            {
                // Any JsonException marks the storage corrupted; other exceptions from
                // deserialization propagate to the caller.
                return JsonConvert.DeserializeObject<List<TSerializedComponent>>(json, serializerSettings);
            }
            catch (JsonException e)
            {
                errorHandlingService.Logger.Error("Failed to read serialized components, message " + e.Message);
                isStorageCorrupted = true;
            }

            return new List<TSerializedComponent>();
        }

        /// <summary>
        /// Returns copy of components to avoid side-effects while iterating over.
        /// </summary>
        public IReadOnlyCollection<TSerializedComponent> GetSerializedComponents()
        {
            return new List<TSerializedComponent>(cachedComponents);
        }

        /// <summary>
        /// Insert serialized Mcad into the cache.
        /// </summary>
        public void AddOrUpdateSerializedComponent(IMcadComponentProxy<TComp> component)
        {
            using (var _scope = new ScopesLogger(errorHandlingService, false))
            {
                _scope.Trace("Add or update component with designator " + component.Designator + " into serialized storage.");
                // Matched by designator, which acts as the unique key of the cache; a null
                // designator matches another null one.
                TSerializedComponent exist = cachedComponents.FirstOrDefault(c => c.Designator == component.Designator);

                if (exist != null)
                {
                    _scope.Trace("Component with designator " + component.Designator + " is already present in storage, so replace it.");
                    cachedComponents.Remove(exist);
                }

                // Stores a copy, so later changes to the caller's proxy are not persisted until it
                // is added again.
                cachedComponents.Add(component.ToSerializedComponent<TSerializedComponent>());
            }
        }

        /// <summary>
        /// Removes SerializedComponent with a particular designator from cachedComponents.
        /// </summary>
        public void RemoveSerializedComponentFromStorage(string designator)
        {
            TSerializedComponent foundSerializedComponent = cachedComponents.FirstOrDefault(fusionComponent => fusionComponent.Designator == designator);
            if (foundSerializedComponent != null)
                cachedComponents.Remove(foundSerializedComponent);
        }

        /// <summary>
        /// Saves state of chached components to chunks using <see cref="SetProperty(TPart, string, string, string)"/>
        /// </summary>        
        public void Save()
        {
            using (var _scope = new ScopesLogger(errorHandlingService, false))
            {
                // First remove previously saved chunks
                RemoveSavedChunks();

                string jsonSerializedComponents = JsonConvert.SerializeObject(
                    cachedComponents.Select(proxy => proxy.ToSerializedComponent<TSerializedComponent>()),
                    serializerSettings
                );

                var chunks = SplitToChunks(jsonSerializedComponents, ChunkSize).ToList();
                if (!chunks.Any())
                    return;

                // The header is added after splitting, which is why the first chunk was cut 10
                // characters short.
                chunks[0] = $"{chunks.Count}{chunksAmountSeparator}{chunks[0]}"; // add chunks amount

                for (int i = 0; i < chunks.Count; i++)
                {
                    string chunkName = $"{MelnotroSerializedComponentsName}_{i}";
                    SetProperty(Part, MelnotroSerializedComponentsGroupName, chunkName, chunks[i]); // write chunks with indexes appended
                }

                _scope.Debug($"Saved {cachedComponents.Count} hidden components in {chunks.Count} attribute chunks.");
            }
        }

        /// <summary>
        /// Split string into chunks for dictionary setter.
        /// </summary>
        /// <remarks>Makes attribute values nicely wrap instead of trimming</remarks>
        private IEnumerable<string> SplitToChunks(string inputString, int chunkMaximumLength)
        {
            // Reserves 10 characters in the first chunk for the count header, for example size 100
            // gives chunks of 90, 100, 100, and so on.
            int chunkLength = chunkMaximumLength - 10;
            bool reserved = false;
            for (int i = 0; i < inputString.Length; i += chunkLength)
            {
                if (i > 0 && !reserved)
                {
                    chunkLength += 10;
                    reserved = true;
                }

                // Trims the last chunk to what remains so Substring stays in range.
                if (chunkLength + i > inputString.Length)
                    chunkLength = inputString.Length - i;

                yield return inputString.Substring(i, chunkLength);
            }
        }

        private int GetSavedChunksCount(out bool oldformat)
        {
            oldformat = false;
            var chunk = GetProperty(Part, MelnotroSerializedComponentsGroupName, $"{MelnotroSerializedComponentsName}_0");
            // The new chunk name is checked first; the old name is read only when no new-format
            // data exists.
            if (string.IsNullOrEmpty(chunk))
            {
                oldformat = true;
                chunk = GetProperty(Part, MelnotroSerializedComponentsGroupName, $"{MelnotroSerializedComponentsNameOld}_0");
                if (string.IsNullOrEmpty(chunk))
                    return 0;
            }

            var index = chunk.IndexOf(chunksAmountSeparator);
            // An index of 0 means nothing before the separator and -1 means no separator; both
            // yield no count.
            if (index <= 0)
                return 0;

            if (!int.TryParse(chunk.Substring(0, index), out var chunksCount))
                return 0;

            return chunksCount;
        }

        private void RemoveSavedChunks()
        {
            int chunksCount = GetSavedChunksCount(out bool oldFormat);
            if (chunksCount <= 0)
                return;

            // Chunks are blanked rather than deleted; readers treat empty values as absent.
            for (int i = 0; i < chunksCount; ++i)
                SetProperty(Part, MelnotroSerializedComponentsGroupName, oldFormat ? $"{MelnotroSerializedComponentsNameOld}_{i}" : $"{MelnotroSerializedComponentsName}_{i}", string.Empty);
        }
    }
}
