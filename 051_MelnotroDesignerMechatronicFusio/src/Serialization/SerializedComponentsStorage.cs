/*
 * Keeps a list of serialized components in memory and persists it as JSON in attributes of one
 * design document. Construction reads all stored chunks once, joins them and deserializes them
 * into the cache, flagging the store as corrupted when the JSON cannot be read. Add, update and
 * remove work only on the cache; nothing reaches the document until Save. Save clears the old
 * chunks, serializes the cache, splits the text into 2^18-character pieces and writes them as
 * numbered attributes. The first chunk carries the chunk count ahead of a space, and reading
 * depends on that prefix.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;
using Melnotro.Designer.Mechatronic.FusionAddIn.Design;
using Melnotro.Designer.Mechatronic.FusionAddIn.HostLib;
using Melnotro.Designer.Mechatronic.Plugin.Common.Design.Serialization;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Melnotro.Designer.Mechatronic.FusionAddIn.Serialization
{
    public class SerializedComponentsStorage
    {
        /// <summary>
        /// Applied when InitComponents deserializes the joined chunk text.
        /// </summary>
        private static readonly JsonSerializerSettings serializerSettings = new JsonSerializerSettings
            { ContractResolver = new SerializedComponentContractResolver() };

        private readonly FusionDesignDocument designDocument;
        private readonly IErrorHandlingService errorHandlingService;
        private readonly List<SerializedFusionComponent> cachedComponents;
        /// <summary>
        /// 2^18 = 262144 characters per chunk; a 600000-character text splits into 262144, 262144
        /// and 75712, giving 3 chunks.
        /// </summary>
        private readonly int chunkSize = Convert.ToInt32(Math.Pow(2, 18));
        /// <summary>
        /// Ends the count prefix on chunk 0, so three chunks make chunk 0 start with "3 " followed
        /// by the JSON.
        /// </summary>
        private readonly char chunksAmountSeparator = ' ';

        public SerializedComponentsStorage(FusionDesignDocument designDocument, IErrorHandlingService errorHandlingService)
        {
            this.designDocument = designDocument ?? throw new ArgumentNullException(nameof(designDocument));
            this.errorHandlingService = errorHandlingService;
            cachedComponents = InitComponents(designDocument, out bool isStorageCorrupted);
            IsStorageCorrupted = isStorageCorrupted;
            errorHandlingService.Logger.Info(
                $"Initialized serialized component storage for hidden components. Amount of component in storage: {cachedComponents.Count}");
        }

        public bool IsStorageCorrupted { get; }

        /// <summary>
        /// Reads chunks 0 up to the stored count minus one; an empty or missing chunk is skipped,
        /// and reading continues with the next one.
        /// </summary>
        private List<SerializedFusionComponent> InitComponents(FusionDesignDocument designDoc, out bool isStorageCorrupted)
        {
            isStorageCorrupted = false;
            var chunksCount = GetSavedChunksCount();
            if (chunksCount <= 0)
            {
                return new List<SerializedFusionComponent>();
            }

            var stringBuilder = new StringBuilder();
            for (var i = 0; i < chunksCount; i++)
            {
                var currentChunk = designDoc.GetAttributeValue(AttributesHelper.MelnotroSerializedComponentsGroupName,
                    $"{AttributesHelper.MelnotroSerializedComponentsName}_{i}");
                if (string.IsNullOrEmpty(currentChunk))
                {
                    continue;
                }

                // Only chunk 0 has the prefix; everything up to and including its first space is
                // dropped, so a chunk starting "3 [" continues from "[".
                if (i == 0)
                {
                    var separatorIndex = currentChunk.IndexOf(chunksAmountSeparator);
                    currentChunk = currentChunk.Substring(separatorIndex + 1);
                }

                stringBuilder.Append(currentChunk);
            }

            // If every chunk is empty, the result is an empty list and the store is not marked
            // corrupted.
            if (stringBuilder.Length == 0)
            {
                return new List<SerializedFusionComponent>();
            }
            try
            {
                // Any JsonException marks the store corrupted; other exceptions from
                // deserialization are not caught here.
                return JsonConvert.DeserializeObject<List<SerializedFusionComponent>>(stringBuilder.ToString(), serializerSettings);
            }
            catch (JsonException ex)
            {
                errorHandlingService.Logger.Error("Failed to read serialized components, message " + ex.Message);
                isStorageCorrupted = true;
                return new List<SerializedFusionComponent>();
            }
        }

        /// <summary>
        /// Returns a new list, so callers cannot add to or remove from the cache through it, though
        /// the items are the cached objects themselves.
        /// </summary>
        public IReadOnlyCollection<IFusionComponentProxy> GetSerializedComponents()
        {
            return cachedComponents.ToList();
        }

        public void AddOrUpdateSerializedComponent(IFusionComponentProxy component)
        {
            using (var scopeLogger = new ScopesLogger(errorHandlingService, false))
            {
                scopeLogger.Trace("Add or update component with designator " + component.Designator + " into serialized storage.");
                // Matching is by designator; only the first match is replaced, and a serialized
                // copy of the incoming component is stored rather than the caller's object.
                var serComponent = cachedComponents.FirstOrDefault(c => c.Designator == component.Designator);
                if (serComponent != null)
                {
                    scopeLogger.Trace("Component with designator " + component.Designator + " is already present in storage, so replace it.");
                    cachedComponents.Remove(serComponent);
                }

                cachedComponents.Add(component.ToSerializedComponent());
            }
        }

        public void RemoveSerializedComponentFromStorage(string designator)
        {
            // An unknown designator leaves the cache unchanged.
            var storageComponent = cachedComponents.FirstOrDefault(fusionComponent => fusionComponent.Designator == designator);
            if (storageComponent != null)
            {
                cachedComponents.Remove(storageComponent);
            }
        }

        public void Save()
        {
            using (var scopeLogger = new ScopesLogger(errorHandlingService, false))
            {
                // Old chunks are blanked first, using their stored count, so chunks beyond the new
                // count do not keep data from an earlier save.
                RemoveSavedChunks();
                var serializedObject = JsonConvert.SerializeObject(cachedComponents.Select(proxy => proxy.ToSerializedComponent()));
                var serializedObjectChunks = SplitToChunks(serializedObject, chunkSize).ToList();
                // If nothing was produced, the old chunks stay cleared and no count is written, so
                // the next read finds zero chunks.
                if (!serializedObjectChunks.Any())
                {
                    return;
                }

                // The count is added after splitting, so chunk 0 can exceed chunkSize by the
                // length of the prefix.
                serializedObjectChunks[0] = $"{serializedObjectChunks.Count}{chunksAmountSeparator}{serializedObjectChunks[0]}";
                for (var i = 0; i < serializedObjectChunks.Count; i++)
                {
                    // Each chunk is written under its own position, even when chunks are equal.
                    designDocument.SetAttribute(AttributesHelper.MelnotroSerializedComponentsGroupName,
                        $"{AttributesHelper.MelnotroSerializedComponentsName}_{i}", serializedObjectChunks[i]);
                }

                scopeLogger.Debug(
                    $"Saved {cachedComponents.Count} hidden components in {serializedObjectChunks.Count} attribute chunks.");
            }
        }

        /// <summary>
        /// Yields full-length pieces and shortens only the last one; an empty input yields none.
        /// For 10 characters and length 4 it gives 4, 4 and 2.
        /// </summary>
        private IEnumerable<string> SplitToChunks(string inputString, int chunkMaximumLength)
        {
            var chunkLength = chunkMaximumLength;
            for (var i = 0; i < inputString.Length; i += chunkLength)
            {
                if (chunkLength + i > inputString.Length)
                {
                    chunkLength = inputString.Length - i;
                }

                yield return inputString.Substring(i, chunkLength);
            }
        }

        private int GetSavedChunksCount()
        {
            var attributeValue =
                designDocument.GetAttributeValue(AttributesHelper.MelnotroSerializedComponentsGroupName, AttributesHelper.MelnotroSerializedComponentsName + "_0");
            if (string.IsNullOrEmpty(attributeValue))
            {
                return 0;
            }

            // A missing separator (-1) or one at the very start (0) means there is no valid count;
            // a non-numeric prefix also gives 0.
            var indexOfChunksCount = attributeValue.IndexOf(chunksAmountSeparator);
            if (indexOfChunksCount <= 0)
            {
                return 0;
            }

            return !int.TryParse(attributeValue.Substring(0, indexOfChunksCount), out var chunksCount) ? 0 : chunksCount;
        }

        private void RemoveSavedChunks()
        {
            var chunksCount = GetSavedChunksCount();
            if (chunksCount <= 0)
            {
                return;
            }

            for (var i = 0; i < chunksCount; i++)
            {
                designDocument.SetAttribute(AttributesHelper.MelnotroSerializedComponentsGroupName, $"{AttributesHelper.MelnotroSerializedComponentsName}_{i}", string.Empty);
            }
        }
    }
}
