/*
 * Read-only counterpart of IModelEditorHelper.EditModel: model and component are widened to
 * object, the edit context becomes its int value, and the interface's Boolean is returned
 * unchanged.
 */
namespace SCH
{
    using DXP;
    using System;
    using System.Windows.Forms;

    public static class IModelEditor3Helper
    {
        public static Boolean EditModel_ReadOnly(this IModelEditor3 modeleditor3Intf, ISch_Implementation argSchModel, ISch_Component argSchComp, TModelEditContext argContext)
        {
            object schModel = (object)(argSchModel);
            object schComp = (object)(argSchComp);
            int context = (int)(argContext);
            Boolean result = modeleditor3Intf.EditModel_ReadOnly(schModel, schComp, context);
            return result;
        }// EditModel_ReadOnly()
    }
}
