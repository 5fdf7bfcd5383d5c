/*
 * Maps command names to handler pairs and sends host calls to them. RegisterCommand stores an
 * execute delegate and an optional state delegate under an id. LaunchCommand and GetCommandState
 * look that name up, cast the context to a document view and call the matching delegate. After a
 * command runs, the status bar is refreshed from the current view, or cleared when there is none.
 * An unknown name does nothing on launch and gets only default state.
 */
using System.Collections.Generic;

using System.Runtime.InteropServices;
using System.ComponentModel;

namespace DXP
{
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class CommandLauncher : SupportService, ICommandLauncher
    {
        private string moduleName;
        /// <summary>
        /// Keys use the default string comparer, so command names are case-sensitive.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, CommandHandler> commandHandlers = new System.Collections.Generic.Dictionary<string, CommandHandler>();

        //Constructor

        public CommandLauncher(string argModuleName)
        {
            this.moduleName = argModuleName;
        }

        //ICommandLauncher
        [DispId(135)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void LaunchCommand(string argCommandName, ref string argParameters, object argContext)
        {
            // The 'as' cast passes null when the context is not a document view, so handlers must
            // accept a null context.
            LaunchCommandImpl(argCommandName, ref argParameters, argContext as IServerDocumentView);
        }

        [DispId(136)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void GetCommandState(string argCommandName, ref string argParameters, object argContext, ref bool argEnabled, ref bool argChecked, ref bool argVisible, ref string argCaption, ref string argImageFile)
        {
            GetCommandStateImpl(argCommandName, ref argParameters, argContext as IServerDocumentView, ref argEnabled, ref argChecked, ref argVisible, ref argCaption, ref argImageFile);
        }

        public void RegisterCommand(string argCommandId, CommandProc argCommandProc, GetStateProc argGetStateProc = null)
        {
            CommandHandler handler = new CommandHandler();
            handler.OnExecute = argCommandProc;
            handler.OnGetState = argGetStateProc;
            // Dictionary.Add throws ArgumentException if the same id is registered twice.
            commandHandlers.Add(argCommandId, handler);
        }

        //Implementation

        protected virtual void GetCommandStateImpl(string argCommandName, ref string argParameters, IServerDocumentView argContext, ref bool argEnabled, ref bool argChecked, ref bool argVisible, ref string argCaption, ref string argImageFile)
        {
            //default values
            argEnabled = true;
            argChecked = false;
            argVisible = true;
            argCaption = "";
            argImageFile = "";

            // The defaults are written before the delegate runs. A state delegate therefore only
            // sets the fields it cares about, and a command with no delegate shows as enabled,
            // unchecked and visible, with an empty caption and image.
            GetStateProc GetStateProcDelegate = GetGetStateProc(argCommandName);
            if (GetStateProcDelegate != null)
                GetStateProcDelegate(argContext, ref argParameters, ref argEnabled, ref argChecked, ref argVisible, ref argCaption, ref argImageFile);
        }

        protected virtual void LaunchCommandImpl(string argCommandName, ref string argParameters, IServerDocumentView argContext)
        {
            CommandProc CommandProcDelegate = GetCommandProc(argCommandName);
            if (CommandProcDelegate != null)
            {
                CommandProcDelegate(argContext, ref argParameters);

                // The status bar is only touched after a registered command ran; with no current
                // view, status fields 1 to 3 are blanked.
                IServerDocumentView document = IClientHelper.GetCurrentView(GlobalVars.Client);
                if (document == null)
                {
                    Utils.StatusBarSetState(1, "");
                    Utils.StatusBarSetState(2, "");
                    Utils.StatusBarSetState(3, "");
                }
                else
                    document.UpdateStatusBar();
            }
        }

        protected override bool SupportsServiceImpl(string argServiceName)
        {
            return (base.SupportsServiceImpl(argServiceName) ||
                    argServiceName == "CommandLauncher");
        }

        //Private

        private CommandProc GetCommandProc(string argCommandName)
        {
            if (this.commandHandlers.ContainsKey(argCommandName))
            {
                // An unregistered name yields null, which both Impl methods treat as nothing to
                // call.
                return this.commandHandlers[argCommandName].OnExecute;
            }
            return null;
        }

        private GetStateProc GetGetStateProc(string argCommandName)
        {
            if (this.commandHandlers.ContainsKey(argCommandName))
            {
                return this.commandHandlers[argCommandName].OnGetState;
            }
            return null;
        }
    }
}
