 using System;

namespace DXP
{
    /// <summary>
    /// Defines the handled document codes between the Design Explorers and Document editor.
    /// </summary>
    /// <remarks>All functions in this class are field-less!
    /// This class is designed to hold all the possible code for notifications sent passing objects.
    /// Only one notification of this type is sent for each event.
    ///</remarks>
    public sealed class NotificationCode
    {
        /// <summary>
        /// Instances of this outer class carry no state; all codes live as constants on the nested
        /// classes, so they are read through the type, as in
        /// NotificationCode.DocumentNotificationCode.DocumentSaved.
        /// </summary>
        public NotificationCode()
        {
        }
        /// <summary>
        /// Defines the handled document codes between the Design Explorers and Document editors.
        /// </summary>
        public sealed class DocumentNotificationCode
        {
            /// <summary>
            /// The document is loading. Use this notification sparingly, this notification is sent before a document really has any data.
            /// This will be deprecated in the future.
            /// </summary>
            public const int DocumentLoading = 0;
            /// <summary>
            /// The document is opening. This is the first signal of the open document event.
            /// During this event the title for the editor window is to be set, if it hasn't already been done so.
            /// </summary>
            public const int DocumentOpening = 1;
            /// <summary>
            /// The document is being closed. This signal is sent after the document has been closed. After this signal you cannot
            /// reference the document.
            /// </summary>
            public const int DocumentClosing = 2;
            /// <summary>
            /// The document is activating. This signal is sent after the document has been activated.
            /// </summary>
            public const int DocumentActivating = 3;
            /// <summary>
            /// The document name is changing. This signal is sent before the document name has changed.
            /// It allows clients to get the old name of the document through the Document's DocumentName
            /// property, so the clients get the old and new document name properly.
            /// </summary>
            public const int DocumentNameChanging = 4;
            /// <summary>
            /// The document has been modified. This is broadcast by documents after processing
            /// since all Document modifications go through IServerDocument::CmdAddRemove method
            /// </summary>
            public const int DocumentCompiled = 6;
            /// <summary>
            /// The document is being modified. This is broadcast by documents before processing
            /// since all Document modifications go through IServerDocument::CmdAddRemove method
            /// </summary>
            public const int DocumentCompiling = 7;
            /// <summary>
            /// The document is about to be closed.
            /// </summary>
            public const int DocumentBeforeClose = 8;
            /// <summary>
            /// Document project has changed.  This is when a document moves to a different project (when compiled or when moved).
            /// </summary>
            public const int DocumentProjectChanged = 9;
            /// <summary>
            /// Document has been saved to disk.
            /// </summary>
            public const int DocumentSaved = 10;
            /// <summary>
            /// Document has been modified.
            /// </summary>
            public const int DocumentModifiedChanged = 11;
            /// <summary>
            /// The document window has been hidden. This signal is only send from internal documents to the panels.
            /// </summary>
            public const int DocumentHidden = 12;
            /// <summary>
            /// The project associated with the document is about to be activated.
            /// This signal is sent as a result of Project_Activate message, before the project is activated.
            /// </summary>
            public const int DocumentProjectActivating = 15;
            /// <summary>
            /// Infinity1 project is being compiled into the 'Scrap' project.
            /// It's non-cancelable notification.
            /// </summary>
            public const int DocumentScrapCompiling = 16;
            /// <summary>
            /// Infinity1 project has been compiled into the 'Scrap' project.
            /// It's non-cancelable notification.
            /// </summary>
            public const int DocumentScrapCompiled = 17;
            /// <summary>
            /// The clients receive this notification before the project is closed.
            /// It's a chance to save the project data if it's appropriate.
            /// The notification has no parameters.
            /// </summary>
            public const int ProjectClosing = 18;
            /// <summary>
            /// A Document was Closed successfully
            /// </summary>
            public const int DocumentClosed = 19;
            /// <summary>
            /// The intention for this notification is to notify the clients when a new project variant
            /// is selected. The notification has the selected variant as a parameter. To catch the "Select Variant" call
            /// you should subscribe to the project client notifications. The notification is sent by the 'Project Options' dialog
            /// box when 'Apply' or 'OK' buttons are clicked.
            /// </summary>
            public const int ProjectVariantChanged = 21;
            /// <summary>
            /// The intention for this notification is to notify the clients when a change is made to a project Device Sheets.
            /// The notification has the project set to show device sheets (either True or False or Nothing is DS was never set) as a parameter.
            /// </summary>
            public const int ProjectDeviceSheetsChanged = 22;
            /// <summary>
            /// The intention for this notification is to notify the clients when for now only Document.ExecuteGenerates command is issued
            /// client will listen and provides an ability to update a generated output path in Documents panel.
            /// </summary>
            public const int DocumentGenerated = 23;
            /// <summary>
            /// The intention for this notification is to notify clients when the document is removed from the project programmatically.
            /// The document is removed and "Remove" notification is fired when cmdDocuments are added or removed to a project via
            /// IProject.CmdDocuments interface's command CmdAddRemove. Subscribe to the Projects client's notification to receive this.
            /// </summary>
            public const int DocumentRemoved = 24;
            /// <summary>
            /// The intention for this notification is to notify the clients to update the preview for a certain document.
            /// To update a preview does not need to generate, so this is much more then just a preview of the generated doc.
            /// The document.ExecuteGenerates command is issued client will listen for this notification
            /// it would normally update the preview in Documents panel.
            /// </summary>
            public const int DocumentPreviewUpdated = 25;
            /// <summary>
            /// The intention for this notification is to notify the clients that a project documents preview generation has started.
            /// </summary>
            public const int DocumentProjectPreviewGenerationStarted = 26;
            /// <summary>
            /// The intention for this notification is to notify the clients that a project documents preview generation has finished or
            /// that all documents are previewed in the case when project is already closed and thus did not need to generate,
            /// this is handled just needs a cleanup.
            /// </summary>
            public const int DocumentProjectPreviewGenerationFinished = 27;
            /// <summary>
            /// Indicates the workspace is loading
            /// </summary>
            public const int DocumentWorkspaceLoadBegin = 101;
            /// <summary>
            /// Indicates the workspace is loaded.
            /// </summary>
            public const int DocumentWorkspaceLoadEnd = 102;
            /// <summary>
            /// Indicates the workspace is saving.
            /// </summary>
            public const int DocumentWorkspaceSaveBegin = 103;
            /// <summary>
            /// Indicates the workspace is saved.
            /// </summary>
            public const int DocumentWorkspaceSaveEnd = 104;
            /// <summary>
            /// Used by the PCB Router to indicate when it's starting.
            /// </summary>
            public const int DocumentRouterStarted = 200;
            /// <summary>
            /// Used by the PCB Router to indicate when it's stopped.
            /// </summary>
            public const int DocumentRouterStopped = 201;
            /// <summary>
            /// Indicates the documents ownership has changed.
            /// </summary>
            public const int DocumentOwnershipChanged = 300;
            /// <summary>
            /// Indicates the documents was changed by outside editor.
            /// </summary>
            public const int DocumentChangedOutsideEditor = 301;
            /// <summary>
            /// Indicates the ProjectFile is opened
            /// </summary>
            public const int DocumentSwPlatformOpened = 400;
            /// <summary>
            /// Indicates the ProjectFile window is activated.
            /// </summary>
            public const int DocumentSwPlatformChanged = 401;
            /// <summary>
            /// Indicates the ProjectFile options changed
            /// </summary>
            public const int DocumentSwPlatformOptionChanged = 402;
            /// <summary>
            /// Indicates the ProjectFile is compiled
            /// </summary>
            public const int DocumentSwPlatformCompiled = 403;
            /// <summary>
            /// Pre-save notification sent by HDL Wave when the signal is deleted from the document.
            /// </summary>
            public const int DocumentHDLWaveSignalDeleting = 500;
            /// <summary>
            /// Returns a printable string representation of the passed
            /// enumration.
            /// </summary>
            /// <param name="argCode">The common argument.</param>
            /// <returns>Returns a printable string value representation.</returns>
            public static string ToString(int argCode)
            {
                // Declaration
                string result = "";

                // Execution
                switch (argCode)
                {
                    // Every case label is one of this class's compile-time constants. Two
                    // constants sharing a value would fail to compile here, so a new code must use
                    // a value that is not taken yet.
                    case DocumentLoading:
                        result = "Document Loading";
                        break;
                    case DocumentOpening:
                        result = "Document Opening";
                        break;
                    case DocumentClosing:
                        result = "Document Closing";
                        break;
                    case DocumentActivating:
                        result = "Document Activating";
                        break;
                    case DocumentNameChanging:
                        result = "Document Name Changing";
                        break;
                    // The labels follow the constant names, not the numeric order of the
                    // lifecycle. DocumentCompiled is 6 and DocumentCompiling is 7, so the value
                    // alone does not say which of the two comes first.
                    case DocumentCompiled:
                        result = "Document Compiled";
                        break;
                    case DocumentCompiling:
                        result = "Document Compiling";
                        break;
                    case DocumentBeforeClose:
                        result = "Document Before Close";
                        break;
                    case DocumentProjectChanged:
                        result = "Document Project Changed";
                        break;
                    case DocumentSaved:
                        result = "Document Saved";
                        break;
                    case DocumentModifiedChanged:
                        result = "Document Modified Changed";
                        break;
                    case DocumentHidden:
                        result = "Document Hidden";
                        break;
                    // The label text is shown as written; code that parses or matches these
                    // strings must use it exactly, spacing included.
                    case DocumentProjectActivating:
                        result = "Document ProjectActivating";
                        break;
                    case DocumentScrapCompiling:
                        result = "Document Scrap Compiling";
                        break;
                    case DocumentScrapCompiled:
                        result = "Document Scrap Compiled";
                        break;
                    // ProjectClosing has no "Document" prefix in its constant name, but its label
                    // starts with "Document" like all others in this method.
                    case ProjectClosing:
                        result = "Document ProjectClosing";
                        break;
                    case DocumentClosed:
                        result = "Document Closed";
                        break;
                    // ProjectVariantChanged and ProjectDeviceSheetsChanged are listed with the
                    // document codes, so they share this numeric space with them.
                    case ProjectVariantChanged:
                        result = "Document Project Variant Changed";
                        break;
                    case ProjectDeviceSheetsChanged:
                        result = "Document Project Device Sheet Changed";
                        break;
                    case DocumentGenerated:
                        result = "Document Generated";
                        break;
                    case DocumentRemoved:
                        result = "Document Removed";
                        break;
                    case DocumentPreviewUpdated:
                        result = "Document Preview Updated";
                        break;
                    // The text here is what log output shows for value 26. A search for the
                    // constant name will not find it in that output.
                    case DocumentProjectPreviewGenerationStarted:
                        result = "Document Project Generation Started";
                        break;
                    case DocumentProjectPreviewGenerationFinished:
                        result = "Document Project Preview Generation Finished";
                        break;
                    // The values 101 to 104 form the workspace load and save pair. Begin and End
                    // are consecutive, Begin first.
                    case DocumentWorkspaceLoadBegin:
                        result = "Document Workspace Load Begin";
                        break;
                    case DocumentWorkspaceLoadEnd:
                        result = "Document Workspace Load End";
                        break;
                    case DocumentWorkspaceSaveBegin:
                        result = "Document Workspace Save Begin";
                        break;
                    case DocumentWorkspaceSaveEnd:
                        result = "Document Workspace Save End";
                        break;
                    // The values 200 and 201 are the router start and stop pair.
                    case DocumentRouterStarted:
                        result = "Document Router Started";
                        break;
                    case DocumentRouterStopped:
                        result = "Document Router Stopped";
                        break;
                    // The values 300 and 301 cover ownership and outside-editor changes.
                    case DocumentOwnershipChanged:
                        result = "Document Ownership Changed";
                        break;
                    case DocumentChangedOutsideEditor:
                        result = "Document Changed by Outside Editor";
                        break;
                    // The values 400 to 403 form the software-platform group and are labelled with
                    // a lower-case "sw".
                    case DocumentSwPlatformOpened:
                        result = "Document sw Platform Opened";
                        break;
                    case DocumentSwPlatformChanged:
                        result = "Document sw Platform Changed";
                        break;
                    case DocumentSwPlatformOptionChanged:
                        result = "Document sw Platform Options Changed";
                        break;
                    case DocumentSwPlatformCompiled:
                        result = "Document sw Platform Compiled";
                        break;
                    // The value 500 is the only code in its range.
                    case DocumentHDLWaveSignalDeleting:
                        result = "Document HDL Wave Signal Deleting";
                        break;
                    // Any value without a case, such as 5, 13, 28 or a negative number, leaves
                    // result at its initial empty string. The method never throws for an unknown
                    // code.
                    default:
                        break;
                }
                // The result is never null. It is either a label from the switch or the empty
                // string, so callers can test it with a length check.
                return result;
            }

            /// <summary>
            /// Hide the constructor
            /// </summary>
            private DocumentNotificationCode() { }

        }

        /// <summary>
        /// View notification codes. Indicates a change to the DataModel state.
        /// </summary>
        public sealed class ViewNotificationCode
        {
            /// <summary>
            /// Document change: Something was inserted.
            /// </summary>
            public const int DocumentDataInserted = 0;
            /// <summary>
            /// Document change: Something was deleted.
            /// </summary>
            public const int DocumentDataDeleted = 1;
            /// <summary>
            /// Document change: Something was modified.
            /// </summary>
            public const int DocumentDataModified = 2;
            /// <summary>
            /// The internal store was cleared, all data in the clients must be reloaded.
            /// </summary>
            public const int DocumentDataRefresh = 3;
            /// <summary>
            /// Global application data change: Application startup complete.
            /// </summary>
            public const int ApplicationStartupComplete = 6;
            /// <summary>
            /// Global application data change: Application shutdown started.
            /// </summary>
            public const int ApplicationShutdownStarted = 7;
            /// <summary>
            /// Global application data change: License details changed.
            /// </summary>
            public const int LicenseDetailsChanged = 8;
            /// <summary>
            /// Global application data change: Panels changed.
            /// </summary>
            public const int PanelsChanged = 9;
            /// <summary>
            /// Refreshes any dependent content in dockable panels that reflects license state.
            /// </summary>
            public const int LicenseDetailsChangedRefreshDisplay = 10;
            /// <summary>
            /// The backlog of available updates has been retrieved from the AU server.
            /// </summary>
            public const int AvailableUpdatesListRetrieved = 11;
            /// <summary>
            /// The estudio is deactivated - all additional window where closed and all processes are stopped.
            /// </summary>
            public const int ApplicationDeactivated = 12;
            /// <summary>
            /// Imported Preferences from Report Dialog.
            /// </summary>
            public const int ImportedPreferences = 15;
            /// <summary>
            /// Navigates the design objects are cross probed, the object has already been updated.
            /// </summary>
            public const int ObjectNavigated = 150;

            /// <summary>
            /// Navigates the design group are cross probed, the object has already been updated.
            /// </summary>
            public const int GroupNavigated = 155;

            /// <summary>
            /// Navigates through the history list. The object has already been updated.
            /// </summary>
            public const int NavigationHistory = 160;

            /// <summary>
            /// Informs all the navigation panels, that it's time to refresh themselves.
            /// </summary>
            public const int RefreshNavigationPanels = 170;

            /// <summary>
            /// Notifies that the component has been cross probed from any panel or displaying device.
            /// </summary>
            public const int ObjectCrossprobed = 180;

            /// <summary>
            /// Notifies that the group of components have been cross probed from any panel or displaying device.
            /// </summary>
            public const int GroupCrossprobed = 185;

            /// <summary>
            /// Informs all the navigation panels, that it's time to Begin to refresh themselves (prespare data for mode changes and so on).
            /// </summary>
            public const int BeginRefreshNavigationPanels = 190;

            /// <summary>
            /// Notifies that the favorite projects library folders amount or structure has changed from the Projects panel. Notification has library folder strings list separated by '~' symbols in input string parameter Value.
            /// </summary>
            public const int FavoriteFoldersChanged = 200;
            /// <summary>
            /// /// Notifies that Hierarchy scope combo value has been changed.
            /// </summary>
            public const int ScopeChanged = 210;


            /// <summary>
            /// Returns a printable string representation of the passed
            /// enumration.
            /// </summary>
            /// <param name="argCode">The common argument.</param>
            /// <returns>Returns a printable string value representation.</returns>
            public static string ToString(int argCode)
            {
                // Declaration
                string result = "";

                // Execution
                switch (argCode)
                {
                    // Each constant of ViewNotificationCode appears once as a case. The values are
                    // distinct, so the switch compiles.
                    case DocumentDataInserted:
                        result = "Document Loading";
                        break;
                    case DocumentDataDeleted:
                        result = "Document Opening";
                        break;
                    case DocumentDataModified:
                        result = "Document Opening";
                        break;
                    case DocumentDataRefresh:
                        result = "Document Opening";
                        break;
                    case ApplicationStartupComplete:
                        result = "Document Opening";
                        break;
                    case ApplicationShutdownStarted:
                        result = "Document Opening";
                        break;
                    case LicenseDetailsChanged:
                        result = "Document Opening";
                        break;
                    case PanelsChanged:
                        result = "Document Opening";
                        break;
                    case LicenseDetailsChangedRefreshDisplay:
                        result = "Document Opening";
                        break;
                    case AvailableUpdatesListRetrieved:
                        result = "Document Opening";
                        break;
                    case ApplicationDeactivated:
                        result = "Document Opening";
                        break;
                    case ImportedPreferences:
                        result = "Document Opening";
                        break;
                    // The navigation codes start at 150, and the gap between values (150, 155,
                    // 160, 170, 180, 185, 190) leaves room between existing codes.
                    case ObjectNavigated:
                        result = "Document Opening";
                        break;
                    case GroupNavigated:
                        result = "Document Opening";
                        break;
                    case NavigationHistory:
                        result = "Document Opening";
                        break;
                    case RefreshNavigationPanels:
                        result = "Document Opening";
                        break;
                    case ObjectCrossprobed:
                        result = "Document Opening";
                        break;
                    case GroupCrossprobed:
                        result = "Document Opening";
                        break;
                    case BeginRefreshNavigationPanels:
                        result = "Document Opening";
                        break;
                    // For FavoriteFoldersChanged, the folder list arrives as one string joined by
                    // '~'. That is the same character as DXPConstant.CValuesDelimiter.
                    case FavoriteFoldersChanged:
                        result = "Document Opening";
                        break;
                    case ScopeChanged:
                        result = "Document Opening";
                        break;
                    // An unknown code leaves result as the empty string and does not throw.
                    default:
                        break;
                }
                // The result is never null; at worst it is the empty string.
                return result;
            }

            /// <summary>
            /// Hide the constructor
            /// </summary>
            private ViewNotificationCode() { }
        }

        /// <summary>
        /// Identifies all the document request codes supported by NotificationsServer.
        /// </summary>
        public sealed class DocumentRequestCode
        {
            /// <summary>
            /// Question if the document can be compiled
            /// </summary>
            public const int DocumentCanCompile = 0;

            /// <summary>
            /// Question if the document can be closed
            /// </summary>
            public const int DocumentCanClose = 1;

            /// <summary>
            /// Returns a printable string representation of the passed
            /// enumration.
            /// </summary>
            /// <param name="argCode">The common argument.</param>
            /// <returns>Returns a printable string value representation.</returns>
            /// <remarks>Method is obsolete!</remarks>
            public static string ToString(int argCode)
            {
                // Declaration
                string result = "";

                // Execution

                return result;
            }
            /// <summary>
            /// Hide the constructor
            /// </summary>
            private DocumentRequestCode() { }
        }

        /// <summary>
        /// Identifies all the document form notification codes to the clients
        /// </summary>
        public sealed class DocumentFormNotificationCode
        {
            /// <summary>
            /// Raised when a document is activated
            /// </summary>
            public const int DocumentFormActivated = 0;

            /// <summary>
            /// /Raised when a document is deactivated.
            /// </summary>
            public const int DocumentFormDeActivated = 1;

            /// <summary>
            /// Returns a printable string representation of the passed
            /// enumration.
            /// </summary>
            /// <param name="argCode">The common argument.</param>
            /// <returns>Returns a printable string value representation.</returns>
            /// <remarks>Method is obsolete!</remarks>
            public static string ToString(int argCode)
            {
                // Declaration
                string result = "";

                // Execution

                return result;
            }
            /// <summary>
            /// Hide the constructor
            /// </summary>
            private DocumentFormNotificationCode() { }
        }

        /// <summary>
        /// Identifies all the document form notification codes to the clients
        /// </summary>
        public sealed class ModuleNotificationCode
        {
            /// <summary>
            /// This notification is raised when a module is loaded in memory.
            /// </summary>
            public const int ModuleLoaded = 0;

            /// <summary>
            /// Returns a printable string representation of the passed enumration.
            /// </summary>
            /// <param name="argCode">The common argument.</param>
            /// <returns>Returns a printable string value representation.</returns>
            /// <remarks>Method is obsolete!</remarks>
            public static string ToString(int argCode)
            {
                // Declaration
                string result = "";

                // Execution

                return result;
            }
            /// <summary>
            /// Hide the constructor
            /// </summary>
            private ModuleNotificationCode() { }
        }

        /// <summary>
        /// Identifies all the document form notification codes to the clients
        /// </summary>
        public sealed class SystemNotificationCode
        {
            /// <summary>
            /// This notification is raised when any of the peripheral libraries has been updated.
            /// </summary>
            public const int LibrariesUpdated = 0;

            /// <summary>
            /// This notification is raised when any of the system settings are chaanged via the System Preferences dialog.
            /// </summary>
            public const int SystemPreferencesChanged = 1;

            /// <summary>
            /// This notification is raised when any of the Text File Editor settings are chaanged via the System Preferences dialog.
            /// </summary>
            public const int TextEditPreferencesChanged = 2;

            /// <summary>
            /// This notification is raised when any of the PCB settings are chaanged via the System Preferences dialog.
            /// </summary>
            public const int PCBPreferencesChanged = 3;

            /// <summary>
            /// This notification is raised when any of the Schematic settings are chaanged via the System Preferences dialog.
            /// </summary>
            public const int SchPreferencesChanged = 4;

            /// <summary>
            /// This notification is raised when any of the Schematic settings are chaanged via the System Preferences dialog and the update is not auto mode.
            /// </summary>
            public const int SchPreferencesChangedWithUpdate = 5;

            /// <summary>
            /// This notification is raised when any of the System settings are changed via the Camtastic tab in the System Preferences dialog.
            /// </summary>
            public const int CamtasticPreferencesChanged = 6;

            /// <summary>
            /// This notification is raised when any of the 3D deisplay settings are changed via the 3D Visualization tab in the System Preferences dialog.
            /// </summary>
            public const int PCB3DPreferencesChanged = 7;

            /// <summary>
            /// This notification is raised when any of the Version Control settings are changed via the Camtastic tab in the System Preferences dialog.
            /// </summary>
            public const int VersionControlPreferencesChanged = 8;

            /// <summary>
            /// This notification is raised when any of the Schematic settings are changed via the System Preferences dialog.
            /// </summary>
            public const int SchPreferencesChangedUpdateStringsFont = 10;

            /// <summary>
            /// This notification is raised when any of the system settings are CHANGED via the System Preferences dialog 'Help' tab.
            /// This occurs when the 'Dynamic Help for Custom Controls' option is pressed.
            /// </summary>
            public const int CustomDynamicHelpUpdated = 11;

            /// <summary>
            /// This notification is raised when any of the embedded settings are changed via the System Preferences dialog 'Embedded' tab.
            /// This occurs when the 'Embedded software design time settings' options are changed.
            /// </summary>
            public const int EmbeddedPreferencesChanged = 12;

            /// <summary>
            /// Indicates that the scripting preferences where changed
            /// </summary>
            public const int ScriptingPreferencesChanged = 14;

            /// <summary>
            /// Indicates that the fpga preferences where changed
            /// </summary>
            public const int FPGAPreferencesChanged = 15;

            /// <summary>
            /// Indicates that the release manager default path preference changed
            /// </summary>
            public const int ReleaseManagementChanged = 16;

            /// <summary>
            /// Indicates that the Lab Features preference changed
            /// </summary>
            public const int LabFeaturesChanged = 17;

            /// <summary>
            /// Indicates that the version control preferences changed, but aren't yet applied
            /// </summary>
            public const int VersionControlPreferencesChangedButNotYetApplied = 18;

            /// <summary>
            /// Indicates that the IM preferences changed via either the Preferences dialog or Configuration
            /// </summary>
            public const int InstallationManagerPreferencesChanged = 19;

            /// <summary>
            /// This notification is raised when any of the Cynovio settings are chaanged via the System Preferences dialog.
            /// </summary>
            public const int CynovioPreferencesChanged = 20;

            /// <summary>
            /// This notification is raised when any of the WebApps settings are chaanged via the System Preferences dialog.
            /// </summary>
            public const int WebAppsPreferencesChanged = 21;

            /// <summary>
            /// Returns a printable string representation of the passed enumration.
            /// </summary>
            /// <param name="argCode">The common argument.</param>
            /// <returns>Returns a printable string value representation.</returns>
            /// <remarks>Method is obsolete!</remarks>
            public static string ToString(int argCode)
            {
                // Declaration
                string result = "";

                // Execution

                return result;
            }
            /// <summary>
            /// Hide the constructor
            /// </summary>
            private SystemNotificationCode() { }
        }

        /// <summary>
        /// Codes to indicate login/logout from the Melnotro Portal
        /// </summary>
        public sealed class DXPMelnotroPortalCode
        {
            /// <summary>
            /// Indicates the user logged in to Melnotro
            /// </summary>
            public const int LoggedIn = 0;
            /// <summary>
            /// Indicates the user logged out of Melnotro
            /// </summary>
            public const int LoggedOut = 1;
            /// <summary>
            /// Indicates the login attempt failed
            /// </summary>
            public const int FailedLogin = 2;
            /// <summary>
            /// Indicates a password was reset on the server
            /// </summary>
            public const int ResettingPassword = 3;
            /// <summary>
            /// Indicates the user logged in to Melnotro, but the session is invalid
            /// </summary>
            public const int LoggedInInvalidSession = 4;
            /// <summary>
            /// Indicates the Account Cache information loaded (or became available) in Platform
            /// </summary>
            public const int CacheLoaded = 5;
            /// <summary>
            /// Indicates the user was temporarily logged in to Melnotro (long-term)
            /// </summary>
            public const int TemporarilyLoggedIn = 6;

            /// <summary>
            /// Indicates the user has changed the state of the 'Connection With Melnotro' option
            /// </summary>
            public const int ConnectWithMelnotroChanged = 10;

            /// <summary>
            /// Indicates that Melnotro has been retrieved
            /// </summary>
            public const int RetrievedOperator = 15;
            /// <summary>
            /// Indicates that Melnotro has been retrieved
            /// </summary>
            public const int RetrievedOperatorAccount = 20;

            /// <summary>
            /// Hide the constructor
            /// </summary>
            private DXPMelnotroPortalCode() { }

            /// <summary>
            /// Returns a printable string representation of the passed
            /// enumration.
            /// </summary>
            /// <param name="argCode">The common argument.</param>
            /// <returns>Returns a printable string value representation.</returns>
            /// <remarks>Method is obsolete!</remarks>
            public static string ToString(int argCode)
            {
                // Declaration
                string result = "";

                // Execution

                return result;
            }
        }

        /// <summary>
        /// Identifies all the Messages notification codes to the clients
        /// </summary>
        public sealed class MessagesNotificationCode
        {
            /// <summary>
            /// Add the new message to the end of queue.
            /// </summary>
            public const int MessagesAdd = 0;

            /// <summary>
            /// Just replaces the latest message with new one.
            /// Could be used for message count updates
            /// </summary>
            public const int MessagesReplaceLast = 1;

            /// <summary>
            /// Update all the panel.
            /// </summary>
            public const int MessagesFullUpdate = 2;

            /// <summary>
            /// Clear the internal store
            /// </summary>
            public const int MessagesClearAll = 3;


            /// <summary>
            /// Just replaces the latest message of the passed class with new one.
            /// </summary>
            public const int MessagesReplaceLastOfSameClass = 4;

            /// <summary>
            /// Returns a printable string representation of the passed
            /// enumration.
            /// </summary>
            /// <param name="argCode">The common argument.</param>
            /// <returns>Returns a printable string value representation.</returns>
            /// <remarks>Method is obsolete!</remarks>
            public static string ToString(int argCode)
            {
                // Declaration
                string result = "";

                // Execution

                return result;
            }

            /// <summary>
            /// Hide the constructor
            /// </summary>
            private MessagesNotificationCode() { }
        }

        /// <summary>
        /// This class defines a single code, and its value is 1 rather than 0. A zero passed as
        /// this kind of code matches none of its constants.
        /// </summary>
        public sealed class DragDropNotificationCode
        {
            /// <summary>
            /// Notifies that dragging is finished.
            /// </summary>
            public const int DragDropFinished = 1;
            /// <summary>
            /// Returns a printable string representation of the passed
            /// enumration.
            /// </summary>
            /// <param name="argCode">The common argument.</param>
            /// <returns>Returns a printable string value representation.</returns>
            /// <remarks>Method is obsolete!</remarks>
            public static string ToString(int argCode)
            {
                // Declaration
                string result = "";

                // Execution

                return result;
            }

            /// <summary>
            /// Hide the constructor
            /// </summary>
            private DragDropNotificationCode() { }
        }

        /// <summary>
        /// Identifies all the document form notification codes to the clients
        /// </summary>
        public sealed class VCSNotificationCode
        {
            /// <summary>
            /// Indicates that the files finished saving, passes an object with a name of int documentToExcludeFromCommit
            /// to hint at which document should not have changes committed to it.
            /// </summary>
            public const int DocumentsCommited = 1;

            /// <summary>
            /// Indicates that a file's versioned status has changed
            /// </summary>
            public const int VCSStatusChanged = 2;

            /// <summary>
            /// Indicates that a file's versioned status has changed
            /// </summary>
            public const int VCSRevisionsChanged = 3;

            /// <summary>
            /// Indicates that a the Location in Repository has changed
            /// </summary>
            public const int VCSLocationInRepositoryChanged = 5;

            /// <summary>
            /// Indicates that a file (or list of files) has been deleted (only passes list of filenames)
            /// </summary>
            public const int VCSFilesDeleted = 6;

            /// <summary>
            /// Returns a printable string representation of the passed
            /// enumration.
            /// </summary>
            /// <param name="argCode">The common argument.</param>
            /// <returns>Returns a printable string value representation.</returns>
            /// <remarks>Method is obsolete!</remarks>
            public static string ToString(int argCode)
            {
                // Declaration
                string result = "";

                // Execution

                return result;
            }

            /// <summary>
            /// Hide the constructor
            /// </summary>
            private VCSNotificationCode() { }
        }

        /// <summary>
        /// Identifies all the Messages notification codes to the clients
        /// </summary>
        public sealed class NexusNotificationsCode
        {
            /// <summary>
            /// Notifies that Nexus ports have changed and certain parts of schematic design need to be revalidated.
            /// </summary>
            public const int NexusPortsChanged = 5;
            /// <summary>
            /// Notifies those interested that Nexus port chains being monitored have changed and may trigger other changes in the schematic design.
            /// </summary>
            public const int NexusPortChainsChanged = 6;
            /// <summary>
            /// Returns a printable string representation of the passed
            /// enumration.
            /// </summary>
            /// <param name="argCode">The common argument.</param>
            /// <returns>Returns a printable string value representation.</returns>
            /// <remarks>Method is obsolete!</remarks>
            public static string ToString(int argCode)
            {
                // Declaration
                string result = "";

                // Execution

                return result;
            }

            /// <summary>
            /// Hide the constructor
            /// </summary>
            private NexusNotificationsCode() { }
        }


        /// <summary>
        /// This class holds one code with the value 1. Its ToString, like the others with an empty
        /// body, returns the empty string for every input.
        /// </summary>
        public sealed class SoftDesignNotificationCode
        {
            /// <summary>
            /// Notifies those interested that Nanoboards or Soft Designs changed on the computer.
            /// </summary>
            public const int SoftDesignNanoboardsChanged = 1;
            /// <summary>
            /// Returns a printable string representation of the passed
            /// enumration.
            /// </summary>
            /// <param name="argCode">The common argument.</param>
            /// <returns>Returns a printable string value representation.</returns>
            /// <remarks>Method is obsolete!</remarks>
            public static string ToString(int argCode)
            {
                // Declaration
                string result = "";

                // Execution

                return result;
            }

            /// <summary>
            /// Hide the constructor
            /// </summary>
            private SoftDesignNotificationCode() { }
        }


        /// <summary>
        /// Identifies all the Messages notification codes to the clients
        /// </summary>
        public sealed class EDMNotificationCode
        {
            /// <summary>
            /// Notifies the clients that Vault's Panel has changed
            /// </summary>
            public const int EDMNotificationVaultsChanged = 1;

            /// <summary>
            /// Notifies the clients that a release has been commited to the server
            /// </summary>
            public const int EDMNotificationReleaseCommitted = 2;

            /// <summary>
            /// Returns a printable string representation of the passed
            /// enumration.
            /// </summary>
            /// <param name="argCode">The common argument.</param>
            /// <returns>Returns a printable string value representation.</returns>
            /// <remarks>Method is obsolete!</remarks>
            public static string ToString(int argCode)
            {
                // Declaration
                string result = "";

                // Execution

                return result;
            }

            /// <summary>
            /// Hide the constructor
            /// </summary>
            private EDMNotificationCode() { }
        }


        /// <summary>
        /// Identifies all the Messages notification codes to the clients
        /// </summary>
        public sealed class EventNavigatedCode
        {
            /// <summary>
            /// Notifies CircuitMaker's Log panel to navigate to specified component.
            /// </summary>
            public const int Navigated = 0;

            /// <summary>
            /// Returns a printable string representation of the passed
            /// enumration.
            /// </summary>
            /// <param name="argCode">The common argument.</param>
            /// <returns>Returns a printable string value representation.</returns>
            /// <remarks>Method is obsolete!</remarks>
            public static string ToString(int argCode)
            {
                // Declaration
                string result = "";

                // Execution

                return result;
            }

            /// <summary>
            /// Hide the constructor
            /// </summary>
            private EventNavigatedCode() { }
        }


    }
}
