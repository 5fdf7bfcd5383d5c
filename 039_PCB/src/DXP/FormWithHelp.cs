/*
 * Gives forms F1 context help. Once the form loads, it previews keys, and F1 turns a control into
 * a dotted help alias built from the host's server name and the control's chain of names. The
 * alias is resolved to a topic name by the host executable and then opened with Process.Start.
 * Building the alias, looking up the topic and showing it are virtual, so derived forms can
 * replace each step.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DXP
{
public class FormWithHelp : BaseForm
{
    #region Declarations
    /// <summary>
    /// Both entry points are imported from DXP.exe and return their strings as BSTRs through out
    /// parameters.
    /// </summary>
    [DllImport("DXP.exe", CallingConvention=CallingConvention.StdCall)]
    static extern bool ClientAPI_GetHelpTopic ([MarshalAs(UnmanagedType.BStr)] string helpTopicID, [MarshalAs(UnmanagedType.BStr)] out string helpTopicName);
    [DllImport("DXP.exe", CallingConvention=CallingConvention.StdCall)]
    static extern bool ClientAPI_GetServerName([MarshalAs(UnmanagedType.BStr)] string dllName, [MarshalAs(UnmanagedType.BStr)] out string serverName);
    #endregion

    protected override void OnLoad(EventArgs e)
    {
        base.OnLoad(e);
        // KeyPreview lets the form see keys before the focused control does, so F1 reaches the
        // handler from any child.
        KeyPreview = true;
        KeyDown += new KeyEventHandler(FormWithHelp_KeyDown);
    }

    private void FormWithHelp_KeyDown(object sender, KeyEventArgs e)
    {
        // The handler is attached to the form's own KeyDown, so sender is this form and the
        // dialog-level alias is built.
        if (e.KeyCode.ToString() == "F1" &&  sender is Control)
            DisplayDialogHelp(sender as Control);
    }

    //  virtual method to open help page for a control
    protected virtual void DisplayDialogHelp(Control control)
    {
        if (control != null)
        {
            string topicName = "";
            if (GetControlHelpTopic(control, ref topicName))
                ShowHelpTopic(topicName);
        }
    }

    protected virtual bool GetControlHelpTopic(Control control, ref string topicName)
    {
        if (control != null)
        {
            string helpAlias = GetControlHelpAliasName(control);
            return ClientAPI_GetHelpTopic(helpAlias, out topicName);
        }
        return false;
    }

    protected virtual string GetControlHelpAliasName(Control control)
    {
        if (control == null) control = this;
        String hdAlias;
        Module module = this.GetType().Assembly.GetModules()[0];
        // The server name is looked up by the file name, without extension, of the first module of
        // the form's assembly, and a null result leaves an empty prefix.
        ClientAPI_GetServerName(System.IO.Path.GetFileNameWithoutExtension(module.Name), out hdAlias);
        if (hdAlias == null) hdAlias = "";
        //  for the current dialog
        if (control == this)
        {
            return hdAlias + ".Dlg." + GetControlHelpName(this);
        }
        //  For a child control trace up to the parent form and get the help name for the
        //  child and all intermediate parents.
        String hdPostfix = GetControlHelpName(control);
        // The walk stops at any Form or at this form. For example, server Srv, form MyDlg and
        // button btnOK inside panel1 give Srv.Dlg.MyDlg.panel1.btnOK.
        for (Control tpControl = control.Parent; tpControl != null && ! (tpControl is Form) && tpControl != this; tpControl = tpControl.Parent)
        {
            hdPostfix = GetControlHelpName(tpControl) + "." + hdPostfix;
        }
        return hdAlias + ".Dlg." + GetControlHelpName(this) + "." + hdPostfix;
    }

    private string GetControlName(Control control)
    {
        string controlName = control.GetType().Name;
        // remove a two-character prefix whose second character is 'T'
        if (controlName[1] == 'T')
            controlName = controlName.Substring(2);
        return controlName;
    }

    protected virtual string GetControlHelpName(Control control)
    {
        string controlName = control.Name;
        if (controlName == "")
        {
            // Use the name of the class for controls that don't have
            // their Name property set.
            controlName = GetControlName(control);
        }
        return controlName;
    }

    private void ShowHelpTopic(string topicName)
    {
        // The topic name is handed to Process.Start to open.
        Process.Start(topicName);
    }
}
}
