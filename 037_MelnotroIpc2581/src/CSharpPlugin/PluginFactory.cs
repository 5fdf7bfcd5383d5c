using DevExpress.XtraEditors;


namespace CSharpPlugin
{
    public class PluginFactory
    {
        // It must return an object of a type known to the core Client code.
        public object InvokePluginFactory(DXP.IClient client)
        {
            // Theme-based style setup runs only when the client has a GUI; in a NoGUI session the
            // styles are left uninitialised and only the generator module is created.
            if (!DXP.IClientHelper.ProductInfo(client).SupportsUIFeature("NoGUI", false))
            {
                DXP.IUITheme tm = DXP.IUIThemeManagerHelper.CurrentUITheme(client as DXP.IUIThemeManager);
                
                // Initialize the control styles from the current UI theme, if there is one.
                if (tm != null)
                {
                    // Falls back to default styles below when no current theme is available.
                    Melnotro.Controls.Style.Init(tm.GetHRID(), tm.GetAttributeDictionary());
                }
                else
                {
                    Melnotro.Controls.Style.Init();
				}
            }

            return new Melnotro.Ipc2581.GeneratorModule(client);
        }
    }
}
