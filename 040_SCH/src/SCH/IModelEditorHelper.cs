/*
 * Extension methods that let callers drive a model editor with typed schematic, model and form
 * objects, while the editor's own members take untyped objects and integers. Each wrapper upcasts
 * its typed arguments to object, converts enum-like arguments to integers, and forwards them to
 * the same-named member or an Internal_ variant. Object results are cast with as, so a result that
 * is absent or of another type comes back as null instead of throwing. The helpers keep no state
 * and impose no call order.
 */
using DXP;
using EDP;

namespace SCH;

public static class IModelEditorHelper
{
    public static bool EditModel(this IModelEditor modeleditorIntf, ISch_Implementation argSchModel, ISch_Component argSchComp, TModelEditContext argContext)
    {
        object i = argSchModel;
        object j = argSchComp;
        // The context goes to the editor as its integer value, which is the form the editor member
        // is called with.
        int q = (int)argContext;
        return modeleditorIntf.EditModel(i, j, q);
    }

    public static IModelDatafile CreateDatafile(this IModelEditor modeleditorIntf, string argDatafilePath)
    {
        // Null when the editor returns nothing or an object that is not a model datafile.
        return modeleditorIntf.Internal_CreateDatafile(argDatafilePath) as IModelDatafile;
    }

    public static bool PrepareModel(this IModelEditor modeleditorIntf, EDP.IComponentImplementation argModel)
    {
        object i = argModel;
        return modeleditorIntf.PrepareModel(i);
    }

    public static IServerModel CreateServerModel(this IModelEditor modeleditorIntf, EDP.IComponentImplementation argModel)
    {
        object i = argModel;
        // The model is upcast for the call and the result is cast back; any result that is not a
        // server model becomes null.
        return modeleditorIntf.Internal_CreateServerModel(i) as IServerModel;
    }

    public static DXP.IExternalForm GetExternalForm(this IModelEditor modeleditorIntf)
    {
        return modeleditorIntf.Internal_GetExternalForm() as DXP.IExternalForm;
    }

    public static void DrawModel(this IModelEditor modeleditorIntf, DXP.IExternalForm argExternalForm, string argModelName, string argDatafilePath)
    {
        object i = argExternalForm;
        modeleditorIntf.DrawModel(i, argModelName, argDatafilePath);
    }

    public static bool SetDefaultModelState(this IModelEditor modeleditorIntf, ISch_Implementation argSchModel, ISch_Component argSchComp, bool argIsLibrary)
    {
        object i = argSchModel;
        object j = argSchComp;
        return modeleditorIntf.SetDefaultModelState(i, j, argIsLibrary);
    }

    public static void DrawModelToMetaFile(this IModelEditor modeleditorIntf, string argFileName, string argModelName, string argDatafilePath, TPaintColorMode argPaintColorMode, TPaintScaleMode argPaintScaleMode)
    {
        // Both paint modes are passed as integers; the file name, model name and datafile path are
        // forwarded unchanged.
        int i = (int)argPaintColorMode;
        int j = (int)argPaintScaleMode;
        modeleditorIntf.DrawModelToMetaFile(argFileName, argModelName, argDatafilePath, i, j);
    }

    public static bool EditModel_1(this IModelEditor modeleditorIntf, IModel argModel, EDP.IDItemRevision argDItemRevision, EDP.IMelnotroLibrary argltiumLibrary)
    {
        // Edits from a model, an item revision and a library object rather than a schematic
        // implementation and component; all three reach the editor as plain objects.
        object i = argModel;
        object j = argDItemRevision;
        object q = argltiumLibrary;
        return modeleditorIntf.EditModel_1(i, j, q);
    }

    public static bool DrawModel_FromModel(this IModelEditor modeleditorIntf, DXP.IExternalForm argExternalForm, IModel argModel)
    {
        object i = argExternalForm;
        object j = argModel;
        return modeleditorIntf.DrawModel_FromModel(i, j);
    }

    public static bool DrawModel_FromSchImpl(this IModelEditor modeleditorIntf, DXP.IExternalForm argExternalForm, ISch_Component argSchComp, ISch_Implementation argSchImpl)
    {
        object i = argExternalForm;
        object j = argSchComp;
        object q = argSchImpl;
        return modeleditorIntf.DrawModel_FromSchImpl(i, j, q);
    }

    public static bool EditModelMap(this IModelEditor modeleditorIntf, DXP.IULB_ItemRevision argModelRevision, DXP.IEDMS_Vault argVault, ISch_Component argSchComp, ref string argMapAsString, ref string argExcludedParts)
    {
        object i = argModelRevision;
        object j = argVault;
        object q = argSchComp;
        // The map string and excluded parts are passed straight through by reference, so whatever
        // the editor writes into them is what the caller sees after the call.
        return modeleditorIntf.EditModelMap(i, j, q, ref argMapAsString, ref argExcludedParts);
    }

    public static bool DrawModel_FromStepFile(this IModelEditor modeleditorIntf, DXP.IExternalForm argExternalForm, string argStepFilePath)
    {
        object i = argExternalForm;
        return modeleditorIntf.DrawModel_FromStepFile(i, argStepFilePath);
    }
}
