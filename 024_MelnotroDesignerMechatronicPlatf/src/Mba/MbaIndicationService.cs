/*
 * Builds preview indication items for moved, removed and added multiboard parts in the MBA server
 * document. CreateIndicationItem picks a handler by change type. Each handler first looks in
 * preloadedParts and otherwise loads a model: STEP files for body parts, PCB files for PCB parts.
 * The loaded part's id then feeds a blinking or move item. LoadPartToCache can fill preloadedParts
 * ahead of time, and ClearCachedData removes those models from the document and empties the cache.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design.Board;
using Melnotro.Designer.Mechatronic.Contracts.Settings.Caching;
using Melnotro.Designer.Mechatronic.Core.Mba;
using Melnotro.Designer.Mechatronic.Platform.Board.Mba;
using Melnotro.Designer.Mechatronic.Platform.Services;
using EDP;

namespace Melnotro.Designer.Mechatronic.Platform.Mba
{
    [Export(typeof(IMultiboardIndicationService))]
    internal class MbaIndicationService : IMultiboardIndicationService
    {
        /// <summary>
        /// Gets a value indicating whether the service is running.
        /// </summary>
        /// <value>true if the service is running.</value>
        public bool IsRunning { get { return false; } }

        /// <summary>
        /// Determines whether the service supports the specified application ID.
        /// </summary>
        /// <param name="applicationId">Host application ID.</param>
        /// <returns>True if the service supports the specified application ID; false otherwise.</returns>
        public bool SupportsApplication(HostingApplicationType applicationId)
        {
            return applicationId == HostingApplicationType.MultiBoard;
        }

        /// <summary>
        /// Creates the indication item for the specified object.
        /// </summary>
        /// <param name="dataContext">The data context.</param>
        /// <param name="boardObject">The board object.</param>
        /// <param name="changeItem">The design change item for the object.</param>
        /// <param name="serverSettingsCache">The cache with server settings.</param>
        /// <returns>Indication item.</returns>
        public IChangeIndicationItem CreateIndicationItemForObject(IndicationContext dataContext, BoardObject boardObject,
            DesignChangeItem changeItem, ServerSettingsLazyCache serverSettingsCache)
        {
            return null;
        }

        /// <summary>
        /// Called when the preview mode was started.
        /// </summary>
        /// <param name="dataContext">The data context.</param>
        public void BeginPreviewMode(IndicationContext dataContext)
        {
        }

        /// <summary>
        /// Called when the preview mode was finished.
        /// </summary>
        /// <param name="dataContext">The data context.</param>
        public void EndPreviewMode(IndicationContext dataContext)
        {
        }

        /// <summary>
        /// Maps a GetPartCacheKey key to a model already loaded into the server document for
        /// preview. LoadPartToCache fills it, the three change handlers read it, and
        /// ClearCachedData empties it.
        /// </summary>
        private Dictionary<string, IMBA_PartDataModel> preloadedParts = new Dictionary<string, IMBA_PartDataModel>();

        public void ClearCachedData()
        {
            // With no server document the method returns early, so the dictionary keeps its
            // entries for a later call.
            IMBA_ServerDocument document = MultiboardDesignService.GetMBAServerDocument();
            if (document == null)
                return;

            foreach (var model in preloadedParts.Values)
            {
                // The document's preview APIs take an int id, so the part id is converted first.
                int partId = Convert.ToInt32(model.GetPartId());
                document.RemoveModel_ForPreview(partId);
            }

            preloadedParts.Clear();
        }

        /// <summary>
        /// Builds the key from the server model id or the managed project GUID, plus the part name
        /// and a suffix chosen by kind. For example, model id "A" with name "Bracket" gives
        /// "A_Bracket.step". Null objects and other kinds get null, which callers treat as not
        /// cacheable.
        /// </summary>
        private string GetPartCacheKey(IMbaObject mbaPart)
        {
            if (mbaPart == null)
                return null;

            if (mbaPart.ObjectKind == MbaObjectKind.PartBody)
            {
                MbaPartBody part = (MbaPartBody)mbaPart;
                return $"{part.ModelData.ModelIdOnServer}_{part.Name}.step";
            }
            else if (mbaPart.ObjectKind == MbaObjectKind.PartPcb)
            {
                MbaPartPcb part = (MbaPartPcb)mbaPart;
                return $"{part.ManagedProjectGuid}_{part.Name}.pcb";
            }

            return null;
        }

        /// <summary>
        /// Returns true if the part was already cached or has just been loaded. Returns false for a
        /// null part, an unsupported kind, or a failed load. A null part yields a null key, so it
        /// never reaches the ObjectKind check.
        /// </summary>
        public bool LoadPartToCache(IMbaObject mbaPart)
        {
            IMBA_PartDataModel partModel = null;
            string key = GetPartCacheKey(mbaPart);

            if (string.IsNullOrEmpty(key))
                return false;
            if (preloadedParts.ContainsKey(key))
                return true;

            // Body parts go through CreateBodyPart, which first prepares the STEP file in the
            // export models folder before loading it.
            if (mbaPart.ObjectKind == MbaObjectKind.PartBody)
                partModel = CreateBodyPart((MbaPartBody)mbaPart);
            else if (mbaPart.ObjectKind == MbaObjectKind.PartPcb)
                partModel = CreatePcbPart((MbaPartPcb)mbaPart);

            if (partModel == null)
                return false;

            // Only successful loads are stored, so a part that failed to load is tried again on
            // the next call.
            preloadedParts[key] = partModel;
            return true;
        }

        public IChangeIndicationItem CreateIndicationItem(IndicationContext dataContext, DesignChangeItem change)
        {
            // Returns null when the change carries no MBA object, when either design data is not
            // MbaDesignData, or for any other change type.
            if (change.MbaObject == null)
                return null;

            var currentDesignData = dataContext.CurrentDesignData as MbaDesignData;
            var newDesignData = dataContext.NewDesignData as MbaDesignData;
            if (currentDesignData == null || newDesignData == null)
                return null;

            switch (change.ChangeType)
            {
                case DataChangeType.ObjectMoved:
                    // For a move, the change's OldObject is the current placement and MbaObject is
                    // the new one.
                    return CreateIndicationItemForPlacementChange((IMbaObject)change.OldObject, change.MbaObject);
                case DataChangeType.ObjectRemoved:
                    return CreateIndicationItemForRemovedChange(change.MbaObject);
                case DataChangeType.ObjectAdded:
                    return CreateIndicationItemAddedChange(change.MbaObject);
            }
            return null;
        }

        private IChangeIndicationItem CreateIndicationItemAddedChange(IMbaObject newObject)
        {
            IMBA_ServerDocument document = MultiboardDesignService.GetMBAServerDocument();
            if (document == null || newObject == null)
                return null;

            IMBA_PartDataModel newModel = null;
            // isNew stays true only when the model is loaded here rather than taken from
            // preloadedParts. The blinking item receives it as isNew and its negation as isCached.
            bool isNew = true;

            string key = GetPartCacheKey(newObject);
            if (!string.IsNullOrEmpty(key) && preloadedParts.TryGetValue(key, out newModel))
            {
                isNew = false;
            }
            else if (newObject.ObjectKind == MbaObjectKind.PartBody)
            {
                newModel = CreateBodyPart((MbaPartBody)newObject);
            }
            else if (newObject.ObjectKind == MbaObjectKind.PartPcb)
            {
                newModel = CreatePcbPart((MbaPartPcb)newObject);
            }

            if (newModel == null)
                return null;

            var partId = Convert.ToInt32(newModel.GetPartId());
            // The part is made visible so the added object can blink in the preview.
            document.SetPartVisible(partId, true);

            bool isCached = !isNew;
            return MbaBlinkingChangeItem.Create(partId, document, isNew, isCached, errorHandlingService,
                MbaBlinkingChangeItem.BlinkingMode.Transparency);
        }

        private IChangeIndicationItem CreateIndicationItemForPlacementChange(
            IMbaObject currentObject, IMbaObject newObject)
        {
            IMBA_ServerDocument document = MultiboardDesignService.GetMBAServerDocument();
            if (document == null || currentObject == null || newObject == null)
                return null;

            // The current model comes from the old object's Instance. It is null when that
            // instance is not an IMBA_PartDataModel.
            var currentModel = currentObject.Instance as IMBA_PartDataModel;
            IMBA_PartDataModel newModel = null;
            bool isNew = true;

            string key = GetPartCacheKey(newObject);
            if (!string.IsNullOrEmpty(key) && preloadedParts.TryGetValue(key, out newModel))
            {
                isNew = false;
            }
            else if (newObject.ObjectKind == MbaObjectKind.PartBody)
            {
                MbaPartBody mbaBodyPart = (MbaPartBody)newObject;
                mbaBodyPart.ModelData.ModelFilePath = "";
                newModel = LoadBodyPart(mbaBodyPart);
                if (newModel != null)
                {
                    document.UpdateStepPartByStepPart_ForPreview(newModel, currentModel); // to save translation and rotation of old model
                }
            }
            else if (newObject.ObjectKind == MbaObjectKind.PartPcb)
            {
                newModel = CreatePcbPart((MbaPartPcb)newObject);
            }

            if (newModel == null)
                return null;

            int partId = Convert.ToInt32(newModel.GetPartId());
            // The moved part is shown transparent in the preview.
            document.SetModelTransparent_ForPreview(partId, true);

            // Both placements are converted against currentModel, so the old and new transforms
            // share the same model for the offset computation before being handed to the move
            // item.
            BodyTransformation currentTransform =
                GetBodyTransformation(currentObject.Transform, currentModel);
            BodyTransformation newTransform =
                GetBodyTransformation(newObject.Transform, currentModel);

            return MbaMoveChangeItem.Create(partId, document, errorHandlingService, isNew, currentTransform, newTransform);
        }

        /// <summary>
        /// Delegates to MultiboardDesignService with the measurement units service, passing
        /// skipOffset through unchanged.
        /// </summary>
        private MBAMat4 GetTransformation(LinearAlgebra.Matricies.DoubleMatrix transform, IMBA_PartDataModel model, bool skipOffset = false)
        {
            return MultiboardDesignService.GetTransformation(transform, model, measurementUnitsService, skipOffset);
        }

        private BodyTransformation GetBodyTransformation(LinearAlgebra.Matricies.DoubleMatrix transform,
            IMBA_PartDataModel model, bool skipOffset = false)
        {
            return MultiboardDesignService.GetBodyTransformation(transform, model, measurementUnitsService, skipOffset);
        }

        /// <summary>
        /// A removed part blinks by visibility when it is a preloaded model, and by transparency
        /// when it uses the existing model from the object's Instance. isNew is always false here.
        /// </summary>
        private IChangeIndicationItem CreateIndicationItemForRemovedChange(IMbaObject currentObject)
        {
            IMBA_ServerDocument document = MultiboardDesignService.GetMBAServerDocument();
            if (document == null)
                return null;

            int partId;
            bool isCached = false;
            // Transparency is the default, and only the cached path switches it to Visibility.
            var mode = MbaBlinkingChangeItem.BlinkingMode.Transparency;

            string key = GetPartCacheKey(currentObject);
            if (!string.IsNullOrEmpty(key) && preloadedParts.TryGetValue(key, out var model))
            {
                isCached = true;
                partId = Convert.ToInt32(model.GetPartId());
                mode = MbaBlinkingChangeItem.BlinkingMode.Visibility;
            }
            else
            {
                var currentModel = currentObject.Instance as IMBA_PartDataModel;
                if (currentObject.ObjectKind == MbaObjectKind.PartPcb)
                    return null; // The PCB does not blink when it is removed
                partId = Convert.ToInt32(currentModel.GetPartId());
            }

            return MbaBlinkingChangeItem.Create(partId, document, false, isCached, errorHandlingService, mode);
        }

        private IMBA_PartDataModel CreatePcbPart(MbaPartPcb mbaPartPcb)
        {
            IMBA_ServerDocument document = MultiboardDesignService.GetMBAServerDocument();
            if (document == null)
                return null;

            // Resolves the PCB file path for the current project. An empty path means there is
            // nothing to load, so null is returned.
            string filePath = MultiboardDesignService.GetPcbPartFilePath((PlatformProjectData)projectService.CurrentProject, mbaPartPcb,
                errorHandlingService);
            if (string.IsNullOrEmpty(filePath))
                return null;

            IMBA_PartDataModel model = IMBA_ServerDocumentHelper.LoadPCBModel_ForPreview(document, filePath);
            if (model == null)
            {
                errorHandlingService.Logger.Warn(
                    $"Cannot load the PCB '{mbaPartPcb.Name}' by path '{filePath}' to create preview");
                return null;
            }

            // PCB models get the full transform including the offset, while body parts loaded in
            // LoadBodyPart pass skipOffset as true.
            SetPartTransform((IMBA2_SDK_Document)document, mbaPartPcb.Transform, model);
            return model;
        }

        private void SetPartTransform(IMBA2_SDK_Document doc, LinearAlgebra.Matricies.DoubleMatrix transform,
            IMBA_PartDataModel model, bool skipOffset = false)
        {
            var mat = GetTransformation(transform, model, skipOffset);
            int partId = Convert.ToInt32(model.GetPartId());

            doc.SetPartTransform_ForPreview(partId, mat);
        }

        /// <summary>
        /// Returns null without loading when the STEP file could not be prepared.
        /// </summary>
        private IMBA_PartDataModel CreateBodyPart(MbaPartBody mbaPartBody)
        {
            if (PrepareStepFile(mbaPartBody) == false)
                return null;

            return LoadBodyPart(mbaPartBody);
        }

        /// <summary>
        /// Gives the body part a file extension of ".step" when none is set. It then points
        /// ModelFilePath at the models cache folder: an existing entry gets display name plus
        /// extension, and a new entry gets the path returned by Add. Any exception is logged as a
        /// warning and turned into false, so CreateBodyPart returns null.
        /// </summary>
        private bool PrepareStepFile(MbaPartBody mbaPartBody)
        {
            var mbaModelsPath = MbaDocumentExporter.GetExportMbaModelsPath((PlatformProjectData)projectService.CurrentProject);
            if (string.IsNullOrEmpty(mbaPartBody.ModelData.ModelFileExtension))
            {
                mbaPartBody.ModelData.ModelFileExtension = ".step";
            }

            try
            {
                // A new Cache over the export models folder is created on each call.
                var mbaModelsCache = new Cache(mbaModelsPath);
                mbaPartBody.ModelData.ModelFilePath = mbaModelsCache.Contains(mbaPartBody.ModelData)
                    ? Path.Combine(mbaModelsPath, mbaPartBody.ModelData.ModelDisplayName + mbaPartBody.ModelData.ModelFileExtension)
                    : mbaModelsCache.Add(mbaPartBody.ModelData);

                return true;
            }
            catch (Exception exception)
            {
                errorHandlingService.Logger.Warn(exception, $"Cannot prepare step file or its checksum file for body part '{mbaPartBody.Name}' to create preview");
                return false;
            }
        }

        private IMBA_PartDataModel LoadBodyPart(MbaPartBody mbaPartBody)
        {
            IMBA_ServerDocument document = MultiboardDesignService.GetMBAServerDocument();
            if (document == null)
                return null;

            // Loads from whatever ModelFilePath currently holds, which PrepareStepFile or the move
            // handler set beforehand.
            IMBA_PartDataModel model =
                IMBA_ServerDocumentHelper.LoadStepModel_ForPreview(document, mbaPartBody.ModelData.ModelFilePath);
            if (model == null)
            {
                errorHandlingService.Logger.Warn(
                    $"Cannot load the body part '{mbaPartBody.Name}' by path '{mbaPartBody.ModelData.ModelFilePath}' to create preview");
                return null;
            }

            // skipOffset is true for body parts, so the transform is applied without the offset.
            SetPartTransform((IMBA2_SDK_Document)document, mbaPartBody.Transform, model, true);
            return model;
        }

        /// <summary>
        /// MEF imports; they stay null unless the container composes this part.
        /// </summary>
        [Import] private IProjectService projectService;
        [Import] private IMeasurementUnitsService measurementUnitsService;
        [Import] private IErrorHandlingService errorHandlingService;

        /// <summary>
        /// Batch start and end hooks need no work in this service.
        /// </summary>
        public void BeginCreateIndicationItems(IndicationContext dataContext) { }
        public void EndCreateIndicationItems(IndicationContext dataContext) { }
    }
}
