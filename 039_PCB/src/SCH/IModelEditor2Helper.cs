/*
 * Widens the external form to object and passes it, with the parameter string unchanged, to
 * IModelEditor2.Config.
 */
namespace SCH
{
    using DXP;
    using System;
    using System.Windows.Forms;

    public static class IModelEditor2Helper
    {
        public static void Config(this IModelEditor2 modeleditor2Intf, DXP.IExternalForm argExternalForm, System.String argParameters)
        {
            object externalForm = (object)(argExternalForm);
            modeleditor2Intf.Config(externalForm, argParameters);
        }// Config()
    }
}
