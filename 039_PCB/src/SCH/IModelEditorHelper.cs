/*
 * Typed layer over IModelEditor, which is called with object and int arguments. Inputs such as
 * ISch_Implementation, ISch_Component and DXP.IExternalForm are widened to object,
 * TModelEditContext and the paint enums are reduced to their ints, and Internal_ results are
 * narrowed with as, so an unexpected type yields null. The DrawModel family draws into an external
 * form from several sources: a name and datafile path, an IModel, a schematic implementation, or a
 * file given as argStepFilePath.
 */
namespace SCH
{
    using DXP;
    using EDP;
    using System;
    using System.Windows.Forms;

    public static class IModelEditorHelper
    {
        public static Boolean EditModel(this IModelEditor modeleditorIntf, ISch_Implementation argSchModel, ISch_Component argSchComp, TModelEditContext argContext)
        {
            object schModel = (object)(argSchModel);
            object schComp = (object)(argSchComp);
            // The edit context is sent as its underlying int, so any TModelEditContext value,
            // named or not, reaches the interface as a number.
            int context = (int)(argContext);
            Boolean result = modeleditorIntf.EditModel(schModel, schComp, context);
            return result;
        }// EditModel()
        public static IModelDatafile CreateDatafile(this IModelEditor modeleditorIntf, System.String argDatafilePath)
        {
            // The datafile path is forwarded unchanged; a null or non-IModelDatafile result
            // returns null.
            return modeleditorIntf.Internal_CreateDatafile(argDatafilePath) as IModelDatafile;
        }// CreateDatafile()
        /// <summary>
        /// The component implementation is widened to object; the Boolean from the interface is
        /// returned as is.
        /// </summary>
        public static Boolean PrepareModel(this IModelEditor modeleditorIntf, EDP.IComponentImplementation argModel)
        {
            object model = (object)(argModel);
            Boolean result = modeleditorIntf.PrepareModel(model);
            return result;
        }// PrepareModel()
        public static IServerModel CreateServerModel(this IModelEditor modeleditorIntf, EDP.IComponentImplementation argModel)
        {
            object model = (object)(argModel);
            // The raw result is kept as object before narrowing, so a result that is not an
            // IServerModel becomes null instead of throwing.
            object result = modeleditorIntf.Internal_CreateServerModel(model);
            return result as IServerModel;
        }// CreateServerModel()
        public static DXP.IExternalForm GetExternalForm(this IModelEditor modeleditorIntf)
        {
            // Narrowed with as to DXP.IExternalForm, the same type the Draw methods here take as
            // their target.
            return modeleditorIntf.Internal_GetExternalForm() as DXP.IExternalForm;
        }// GetExternalForm()
        public static void DrawModel(this IModelEditor modeleditorIntf, DXP.IExternalForm argExternalForm, System.String argModelName, System.String argDatafilePath)
        {
            object externalForm = (object)(argExternalForm);
            modeleditorIntf.DrawModel(externalForm, argModelName, argDatafilePath);
        }// DrawModel()
        /// <summary>
        /// argIsLibrary goes through as a plain Boolean; only the schematic objects are widened.
        /// </summary>
        public static Boolean SetDefaultModelState(this IModelEditor modeleditorIntf, ISch_Implementation argSchModel, ISch_Component argSchComp, System.Boolean argIsLibrary)
        {
            object schModel = (object)(argSchModel);
            object schComp = (object)(argSchComp);
            Boolean result = modeleditorIntf.SetDefaultModelState(schModel, schComp, argIsLibrary);
            return result;
        }// SetDefaultModelState()
        public static void DrawModelToMetaFile(this IModelEditor modeleditorIntf, System.String argFileName, System.String argModelName, System.String argDatafilePath, TPaintColorMode argPaintColorMode, TPaintScaleMode argPaintScaleMode)
        {
            // Both enums are reduced to ints without a range check, the same conversion
            // PaintPreviewToMetafile uses.
            int paintColorMode = (int)(argPaintColorMode);
            int paintScaleMode = (int)(argPaintScaleMode);
            modeleditorIntf.DrawModelToMetaFile(argFileName, argModelName, argDatafilePath, paintColorMode, paintScaleMode);
        }// DrawModelToMetaFile()
        /// <summary>
        /// Each of the three typed arguments is widened to object and forwarded in its declared
        /// order.
        /// </summary>
        public static Boolean EditModel_1(this IModelEditor modeleditorIntf, IModel argModel, EDP.IDItemRevision argDItemRevision, EDP.IMelnotroLibrary argltiumLibrary)
        {
            object model = (object)(argModel);
            object dItemRevision = (object)(argDItemRevision);
            object library = (object)(argltiumLibrary);
            Boolean result = modeleditorIntf.EditModel_1(model, dItemRevision, library);
            return result;
        }// EditModel_1()
        public static Boolean DrawModel_FromModel(this IModelEditor modeleditorIntf, DXP.IExternalForm argExternalForm, IModel argModel)
        {
            object externalForm = (object)(argExternalForm);
            object model = (object)(argModel);
            Boolean result = modeleditorIntf.DrawModel_FromModel(externalForm, model);
            return result;
        }// DrawModel_FromModel()
        /// <summary>
        /// The schematic component is passed before the implementation, following this parameter
        /// list rather than EditModel's implementation-first order.
        /// </summary>
        public static Boolean DrawModel_FromSchImpl(this IModelEditor modeleditorIntf, DXP.IExternalForm argExternalForm, ISch_Component argSchComp, ISch_Implementation argSchImpl)
        {
            object externalForm = (object)(argExternalForm);
            object schComp = (object)(argSchComp);
            object schImpl = (object)(argSchImpl);
            Boolean result = modeleditorIntf.DrawModel_FromSchImpl(externalForm, schComp, schImpl);
            return result;
        }// DrawModel_FromSchImpl()
        /// <summary>
        /// Map and excluded-parts strings are ref: the caller's strings go in, and whatever the
        /// interface writes back is visible after the call.
        /// </summary>
        public static Boolean EditModelMap(this IModelEditor modeleditorIntf, DXP.IULB_ItemRevision argModelRevision, DXP.IEDMS_Vault argVault, ISch_Component argSchComp, ref System.String argMapAsString, ref System.String argExcludedParts)
        {
            object modelRevision = (object)(argModelRevision);
            object vault = (object)(argVault);
            object schComp = (object)(argSchComp);
            Boolean result = modeleditorIntf.EditModelMap(modelRevision, vault, schComp, ref argMapAsString, ref argExcludedParts);
            return result;
        }// EditModelMap()
        public static Boolean DrawModel_FromStepFile(this IModelEditor modeleditorIntf, DXP.IExternalForm argExternalForm, System.String argStepFilePath)
        {
            object externalForm = (object)(argExternalForm);
            Boolean result = modeleditorIntf.DrawModel_FromStepFile(externalForm, argStepFilePath);
            return result;
        }// DrawModel_FromStepFile()
    }
}
