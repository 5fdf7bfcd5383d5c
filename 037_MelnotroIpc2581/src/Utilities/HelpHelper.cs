/*
 * Opens context help for a dialog control. DisplayDialogHelp builds an alias of the form
 * server.Dlg.Root.Parent.Control, asks the client API held in GlobalVars.Client to map it to a
 * topic, and on success starts that topic as a process. A missing client, API or mapping ends
 * quietly with no help shown.
 */
using System.Reflection;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DXP;

namespace Melnotro.Ipc2581.Utilities
{
    public static class HelpHelper
    {
        public static void DisplayDialogHelp(Control control, XtraForm rootForm)
        {
            if (control != null)
            {
                string topicName = string.Empty;
                // topicName is only used when the client reports that the alias maps to a topic.
                if (GetControlHelpTopic(control, rootForm, ref topicName))
                {
                    ShowHelpTopic(topicName);
                }
            }
        }

        private static bool GetControlHelpTopic(Control control, XtraForm rootForm, ref string topicName)
        {
            if (control == null || GlobalVars.Client == null)
            {
                return false;
            }

            IClientAPI_Interface pInterface = IClientHelper.GetClientAPI(GlobalVars.Client);
            if (pInterface == null)
            {
                return false;
            }

            return pInterface.GetHelpTopic(GetControlHelpAliasName(control, rootForm), out topicName);
        }

        private static string GetControlHelpAliasName(Control control, XtraForm rootForm)
        {
            if (control == null)
            {
                control = rootForm;
            }

            // The server name is looked up by the first module's file name without extension; when
            // none is found it stays empty and the alias starts with ".Dlg.".
            Module mod = rootForm.GetType().Assembly.GetModules()[0];

            string serverName = null;
            if (GlobalVars.Client != null)
            {
                IClientAPI_Interface pInterface = IClientHelper.GetClientAPI(GlobalVars.Client);
                if (pInterface != null)
                {
                    pInterface.GetServerName(System.IO.Path.GetFileNameWithoutExtension(mod.Name), out serverName);
                }
            }
            if (serverName == null)
            {
                serverName = string.Empty;
            }

            // Dlg.Dialog1 (root form)
            if (control == rootForm)
            {
                return serverName + ".Dlg." + GetControlHelpName(rootForm);
            }

            // Dlg.Dialog1.Panel1.Button1 or Dlg.Dialog1.Tab.Button2
            string controlHelpName = GetControlHelpName(control);
            // Walks up the parents, prepending each container's name until the first Form or the
            // root form, so Button1 in Panel1 on Dialog1 becomes Srv.Dlg.Dialog1.Panel1.Button1.
            for (Control parent = control.Parent; parent != null; parent = parent.Parent)
            {
                if (parent is Form || parent == rootForm)
                {
                    break;
                }

                controlHelpName = GetControlHelpName(parent) + "." + controlHelpName;
            }
            return serverName + ".Dlg." + GetControlHelpName(rootForm) + "." + controlHelpName;
        }

        private static string GetControlHelpName(Control control)
        {
            string strControlName = control.Name;

            // Controls with no designer name fall back to their type name.
            if (strControlName == string.Empty)
            {
                strControlName = GetControlName(control);
            }

            return strControlName;
        }

        private static string GetControlName(Control control)
        {
            string name = control.GetType().Name;

            // A type name such as ATButton keeps Button, because the first two characters are
            // dropped whenever the second one is T.
            if (name[1] == 'T') // Derived controls are named TX, where X is some value and should be dropped
            {
                name = name.Substring(2);
            }

            return name;
        }

        private static void ShowHelpTopic(string topicName)
        {
            ProcessHelper.SafeStartProcess(topicName);
        }
    }
}
