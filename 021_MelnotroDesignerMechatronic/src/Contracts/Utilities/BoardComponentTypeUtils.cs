using Melnotro.Designer.Mechatronic.Contracts.Settings.Caching;
using System;
using System.Globalization;
using System.IO;
using System.Linq;

namespace Melnotro.Designer.Mechatronic.Contracts.Utilities
{
    public static class BoardComponentTypeUtils
    {
        /// <summary>
        /// Verifies whether <paramref name="firstType"/> refers to the same component as <paramref name="secondType"/>
        /// but in a different revision.
        /// When both types have item and revision GUIDs, these are compared; otherwise the library and item GUIDs
        /// parsed from their <see cref="BoardComponentType.Id"/>s must match (case insensitive)
        /// while the revision GUIDs differ.
        /// </summary>
        /// <param name="firstType">
        /// <see cref="BoardComponentType"/> which together with <paramref name="secondType"/> is compared.
        /// </param>
        /// <param name="secondType">
        /// <see cref="BoardComponentType"/> which together with <paramref name="firstType"/> is compared.
        /// </param>
        /// <param name="errorHandlingService"></param>
        /// <returns></returns>
        public static bool IsFootprintUpdateRelation(BoardComponentType firstType, BoardComponentType secondType, IErrorHandlingService errorHandlingService)
        {
            // GUID comparison takes priority whenever both types carry item and revision GUIDs;
            // the Id parsing below applies only otherwise.
            if (TryDetectFootprintUpdateRelationByGuids(firstType, secondType, errorHandlingService, out var isFpUpdateRelation))
                return isFpUpdateRelation;

            // Local PCB library types never form a footprint update relation by Id.
            if (firstType.IsFromLocalPcbLibrary || secondType.IsFromLocalPcbLibrary)
                return false; // do not support footprint update 'upon no return' for local PCB libs!

            var hasFirstId = IdUtils.TryParseTypeId(firstType.Id, true, errorHandlingService,
                out var firstLibraryGuid,
                out var firstItemGuid,
                out var firstRevisionGuid);

            var hasSecondId = IdUtils.TryParseTypeId(secondType.Id, true, errorHandlingService,
                out var secondLibraryGuid,
                out var secondItemGuid,
                out var secondRevisionGuid);

            if (!hasFirstId || !hasSecondId)
                return false;

            if (!firstLibraryGuid.Equals(secondLibraryGuid, StringComparison.OrdinalIgnoreCase))
                return false;

            if (!firstItemGuid.Equals(secondItemGuid, StringComparison.OrdinalIgnoreCase))
                return false;

            // Revision GUIDs here are compared exactly, unlike library and item GUIDs, so ones
            // differing only in case count as different revisions.
            if (firstRevisionGuid == secondRevisionGuid)
                return false;

            return true;
        }

        private static bool TryDetectFootprintUpdateRelationByGuids(BoardComponentType firstType, BoardComponentType secondType, IErrorHandlingService errorHandlingService, out bool isFootprintUpdateRelation)
        {
            isFootprintUpdateRelation = false;

            // Returning false means the GUIDs cannot decide and the caller falls back to Id
            // parsing.
            if (firstType == null || secondType == null)
                return false;

            if (!HasItemAndRevisionGuids(firstType) || !HasItemAndRevisionGuids(secondType))
                return false;

            var isSameItemGuid = firstType.ItemGuid.Equals(secondType.ItemGuid, StringComparison.OrdinalIgnoreCase);
            var isSameRevisionGuid = firstType.RevisionGuid.Equals(secondType.RevisionGuid, StringComparison.OrdinalIgnoreCase);

            // This is footprint-update relation when just the revision is different (compared to comparison semantics).
            isFootprintUpdateRelation = isSameItemGuid && !isSameRevisionGuid;
            return true;
        }

        public static bool IsMcadComponentTypeModelUnableToUpload(this BoardComponentType componentType)
        {
            var model = componentType?.BodyShape?.ModelData;
            if (model == null)
            {
                return false;
            }

            // A model file that is missing or has zero length counts as empty.
            var isModelEmpty = !File.Exists(model.ModelFilePath) || IoUtilities.IsEmptyFile(model.ModelFilePath);
            // Only a model not yet on the server, with a file path set but no usable content, is
            // flagged.
            return string.IsNullOrEmpty(model.ModelIdOnServer) && !string.IsNullOrEmpty(model.ModelFilePath) && isModelEmpty;
        }

        /// <summary>
        /// Extends the <see cref="BoardComponentType"/> class by creating the Model name.
        /// </summary>
        /// <param name="componentType">Component from which we generate the name.</param>
        /// <param name="serverSettingsCache">Server cache from which we fetch server settings.</param>
        /// <param name="errorHandlingService">Service that displays the errors .</param>
        /// <param name="ignoreVaultModelRevision">Should we ignore vault model revision.</param>
        /// <param name="reportIssuesToUser">Should we report issues to the user.</param>
        /// <returns></returns>
        public static string GenerateMcadModelName(this BoardComponentType componentType,
                                               ServerSettingsLazyCache serverSettingsCache,
                                               IErrorHandlingService errorHandlingService,
                                               bool ignoreVaultModelRevision = false,
                                               bool reportIssuesToUser     = false)
        {
            var generator = new CadModelNameGenerator(serverSettingsCache, errorHandlingService, ignoreVaultModelRevision, reportIssuesToUser);
            return generator.GenerateModelName(componentType);
        }

        /// <summary>
        /// Generates component recognition parameter value depending on if it has CCID assigned or not.
        /// </summary>
        /// <param name="type">Component type for which to generate the parameter.</param>
        /// <param name="propertyName">Name of the parameter that will be used in case there is no CCID.</param>
        /// <returns></returns>
        public static string GetComponentRecognitionParameterValue(BoardComponentType type, string propertyName = null)
        {
            string property = null;
            // The CCID wins over the named property; both results are lower-cased invariantly for
            // case-insensitive matching.
            if (type.HasCCID)
            {
                property = type.CompanyComponentId.ToLower(CultureInfo.InvariantCulture);
            }
            else if (!string.IsNullOrEmpty(propertyName))
            {
                // The property name matches ignoring case and the first match is used; an empty
                // property value gives null.
                var propertyTuple = type.Properties?.FirstOrDefault(tuple => tuple.Item1.Equals(propertyName, StringComparison.OrdinalIgnoreCase));
                if (propertyTuple != null && !string.IsNullOrEmpty(propertyTuple.Item2))
                {
                    property = propertyTuple.Item2.ToLower(CultureInfo.InvariantCulture);
                }
            }

            return property;
        }

        public static bool IsComponentTypeToBeHidden(this BoardComponentType type, ISettingsService settingsService, IMeasurementUnitsService measurementUnitsService)
        {
            // The setting is given in imperial units and is converted to board coordinates before
            // comparing.
            double ignoreComponentsSmallerThanHeight = (double)settingsService.IgnoreComponentsSmallerThanHeight;
            // ignoring components is disabled, don't need to go further
            if (ignoreComponentsSmallerThanHeight == 0)
            {
                return false;
            }
            if (type?.BodyShape == null)
            {
                return false;
            }

            // The comparison is strict, so a body exactly at the threshold height is kept.
            return type.BodyShape.Height < measurementUnitsService.UnitToCoord(BoardUnitType.Imperial, ignoreComponentsSmallerThanHeight);
        }

        /// <summary>
        /// We still need to send the old items, as in collab action some Mcad commands are not ready to get to read new image data.
        /// </summary>
        /// <param name="componentType"></param>
        /// <returns></returns>
        public static BoardComponentType CreateSyncedCopy(this BoardComponentType componentType)
        {
            // BodyShape is put back to the original instance so the copy shares its body rather
            // than the one Clone produced.
            var syncComponentType = (BoardComponentType)componentType.Clone();
            syncComponentType.BodyShape = componentType.BodyShape;
            return syncComponentType;
        }

        /// <summary>
        /// Returns the DMS model name of the given boardComponentType when native MCAD models are used; otherwise, it returns null.
        /// </summary>
        /// <param name="type">The BoardComponentType instance to check.</param>
        /// <param name="serverSettingsCache"></param>
        /// <returns>
        /// The stored DMS component name if it is defined and not empty; otherwise the value of the property
        /// named by the server's DMS component name setting, or null.
        /// </returns>
        public static string GetDmsModelPathName(this BoardComponentType type, ServerSettingsLazyCache serverSettingsCache)
        {
            // Without native MCAD models this is always null, even if a DMS name is stored.
            if (!serverSettingsCache.UseNativeMCADModels)
            {
                return null;
            }
            // If the DMS component name is stored explicitly, return it.
            if (!string.IsNullOrEmpty(type.DMSComponentName))
            {
                return type.DMSComponentName;
            }
            // Falls back to the property whose name matches the server's DMS setting, ignoring
            // case; null if there is none.
            return type.Properties?.FirstOrDefault(tuple => tuple.Item1.Equals(serverSettingsCache.DMSComponentName, StringComparison.OrdinalIgnoreCase))?.Item2;
        }

        /// <summary>
        /// Checks if the item has both the item and revision GUIDs.
        /// </summary>
        /// <remarks>
        /// Checking the 2.0 data only, not 1.0 data.
        /// First step to be used in factoring for a generic approach between both MSB and WTM harness DC by starting to use DC 2.0 data in MSB.
        /// </remarks>
        /// <param name="type"></param>
        /// <returns></returns>
        public static bool HasItemAndRevisionGuids(this BoardComponentType type)
        {
            // ItemGuid rejects only null or empty, while RevisionGuid also rejects whitespace-only
            // values.
            return (!string.IsNullOrEmpty(type.ItemGuid) && !string.IsNullOrWhiteSpace(type.RevisionGuid));
        }
    }
}
