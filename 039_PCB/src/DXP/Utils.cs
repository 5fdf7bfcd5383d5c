/*
 * Collects static helpers for a host client: hotkey routing, sending commands to modules, message
 * boxes, status-bar progress, "name=value|..." parameter strings, and lock files that record which
 * machine, user and process owns an open data file. For lock files,
 * FileOwnershipRegisterAcquisition writes the owner lines and returns a stream the caller keeps
 * open. Other instances read those lines through FileOwnershipDetails and
 * FileOwnershipIsOwnedByOther, then warn. FileOwnershipUnRegisterAcquisition closes the stream and
 * deletes the file, and the dangling check removes lock files that no process holds. Progress
 * state lives in a static stack that the Percent* methods share, so PercentInit or
 * PercentBeginUndeterminedOperation must run before the matching update, finish or end call.
 * Helpers that read GlobalVars.Client, GUIManager or DXPWorkSpace return early or return empty
 * results when these are missing.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;

namespace DXP
{
    public static class Utils
    {

        public const string LockedFilesRecordName = "LockedFiles.loc";

        public const string SectionName = "LockedFile";

        /// <summary>
        /// Key names for the "key=value" lines written into a lock file; FileOwnershipDetails
        /// matches lines by these same prefixes when reading them back.
        /// </summary>
        public const string LockedFileName = "Filename";

        public const string ComputerName = "ComputerName";

        public const string UserName = "UserName";

        public const string ProcessID = "ProcessID";

        /// <summary>
        /// The prefix and suffix that GetOwnershipFileName puts around the data file's name to
        /// build the lock file path.
        /// </summary>
        public const string LockFileExtensionSuffix = "loc";
        public const string LockFileNamePrefix = "~$";
        /// <summary>
        /// Strips argSubStr from the front of argStr and then one '.' if it follows. For example,
        /// ("Doc.Saved", "Doc") gives "Saved", and ("DocSaved", "Doc") also gives "Saved" because
        /// the dot is optional. When argStr does not start with argSubStr, it is returned
        /// unchanged.
        /// </summary>
        public static string CutNotificationLeft(string argStr, string argSubStr)
        {
            string res;
            res = argStr;
            if (argStr.IndexOf(argSubStr) == 0)
            {
                res = argStr.Substring(argSubStr.Length);
                if (res.Length > 0)
                    if (res[0] == '.') res = res.Substring(1);
            }
            return res;
        }

        /// <summary>
        /// True when argStr equals argSubStr, or starts with it and has a '.' right after it. For
        /// example, "Doc" matches "Doc.Saved" but not "DocSaved".
        /// </summary>
        public static bool NotificationStartsFrom(string argStr, string argSubStr)
        {
            // Indexing argStr at argSubStr.Length is in range here: a match at index 0 means
            // argStr is at least as long, and the equal-length case is caught first by the
            // short-circuit.
            return (argStr.IndexOf(argSubStr) == 0) && ((argSubStr.Length == argStr.Length) || (argStr[argSubStr.Length] == '.'));
        }

        /// <summary>
        /// Returns true only when the GUI manager accepts the key into its hotkey buffer and the
        /// current hotkey is launched. With no GUI manager, it returns false and the key is left to
        /// other handlers.
        /// </summary>
        public static bool ProcessKeyByClient(UInt16 keyID)
        {
            System.Boolean result;
            IGUIManager guiManager;
            System.Boolean ctrlKeyPressed;
            System.Boolean shiftKeyPressed;
            System.Boolean altKeyPressed;
            result = false;
            guiManager = GlobalVars.GUIManager;
            if (guiManager != null)
            {
                // Modifier state is read from Control.ModifierKeys at call time, not from the key
                // event, so it reflects the keys held when this runs.
                ctrlKeyPressed = (Control.ModifierKeys & Keys.Control) != 0;
				shiftKeyPressed = (Control.ModifierKeys & Keys.Shift) != 0;
				altKeyPressed = (Control.ModifierKeys & Keys.Alt) != 0;
                if (guiManager.AddKeyToBuffer(keyID, altKeyPressed, shiftKeyPressed, ctrlKeyPressed))
                {
                    guiManager.LaunchCurrentHotkey();
                    result = true;
                }
            }
            guiManager = null;
            return result;
        }

        public static IntPtr MessageRouterGetStateMainWindowHandle()
        {
            if (GlobalVars.Client != null)
            {
                // The client's handle value is reinterpreted through ulong and long to build an
                // IntPtr. IntPtr.Zero stands for "no client".
                return new System.IntPtr((long)(ulong)GlobalVars.Client.GetRealMainWindowHandle());
            }
            else
            {
                return System.IntPtr.Zero;
            }
        }

        /// <summary>
        /// The caller's string is copied into a local that goes to SendMessage by ref, and the
        /// local is then written back, so any reply the module puts in the parameters reaches the
        /// caller. Nothing happens when there is no client.
        /// </summary>
        public static void MessageRouterSendCommandToModule(string argProcess, ref string argParameters, IServerDocumentView argDocumentView)
        {
            if (GlobalVars.Client != null)
            {
                IProcessLauncher processLauncher = GlobalVars.Client as IProcessLauncher;
                string parameters = argParameters;
                processLauncher.SendMessage(argProcess, ref parameters, argDocumentView);
                argParameters = parameters;
            }
        }

        /// <summary>
        /// Same copy-in and copy-out of the parameters as the send variant, but dispatched through
        /// PostMessage.
        /// </summary>
        public static void MessageRouterPostCommandToModule(string argProcess, ref string argParameters, IServerDocumentView argDocumentView)
        {
            if (GlobalVars.Client != null)
            {
                IProcessLauncher processLauncher = GlobalVars.Client as IProcessLauncher;
                string parameters = argParameters;
                processLauncher.PostMessage(argProcess, ref parameters, argDocumentView);
                argParameters = parameters;
            }
        }

        public static void CenterControlOnActiveMonitor(Control argControl)
        {
            Screen MyScreen = Screen.PrimaryScreen;
            if (MyScreen != null)
            {
                // Keeps the control's size and moves only its left and top edges, computed from
                // the primary screen's bounds halved against the control's width and height.
                argControl.SetBounds((MyScreen.Bounds.Left + MyScreen.Bounds.Right - argControl.Bounds.Width) / 2, (MyScreen.Bounds.Top + MyScreen.Bounds.Height - argControl.Bounds.Height) / 2, argControl.Bounds.Width, argControl.Bounds.Height);
            }
        }

        /// <summary>
        /// Writes four lines (file name, machine, user and process id) to the lock file, then
        /// reopens it ReadWrite with FileShare.Read. Other processes can still read the owner, but
        /// a read-write open, as in OwnershipFileIsDangling, fails while this stream stays open.
        /// Returns null in viewer mode or when the write throws.
        /// </summary>
        public static FileStream FileOwnershipRegisterAcquisition(string argDataFileName)
        {
            if (IsMelnotroViewer())
                return null;

            string filename = Path.GetFileName(argDataFileName);

            string fileLockFilename = GetOwnershipFileName(argDataFileName);

            ArrayList data = new ArrayList();
            data.Add(LockedFileName + "=" + filename);
            data.Add(ComputerName + "=" + Environment.MachineName);
            data.Add(UserName + "=" + Environment.UserName);
            data.Add(ProcessID + "=" + string.Format("{0}", Process.GetCurrentProcess().Id));
            {
                try
                {
                    File.WriteAllLines(fileLockFilename, (string[])data.ToArray(typeof(string)));
                }
                catch (System.Exception e)
                {
                    System.Console.WriteLine(e.StackTrace);
                    return null;
                }

                // This returned stream is the lock itself: the caller must keep it and hand it to
                // FileOwnershipUnRegisterAcquisition to release it.
                return new FileStream(fileLockFilename, FileMode.Open, FileAccess.ReadWrite, FileShare.Read);
            }
        }

        /// <summary>
        /// Closes the stream from FileOwnershipRegisterAcquisition before deleting, because the
        /// delete cannot succeed while this process holds the file open.
        /// </summary>
        public static void FileOwnershipUnRegisterAcquisition(string argDataFileName, FileStream argLockFileHandle)
        {
            if (IsMelnotroViewer())
                return;

            argLockFileHandle.Close();

            string fileLockFilename = GetOwnershipFileName(argDataFileName);

            if (File.Exists(fileLockFilename))
                File.Delete(fileLockFilename);
        }

        /// <summary>
        /// Returns true when a complete lock record names a different machine, user or process id
        /// than this one. It returns false when no lock file exists or a field is missing, and true
        /// when reading throws. Either way, the out parameters carry whatever owner was read, or ""
        /// if none was.
        /// </summary>
        public static bool FileOwnershipIsOwnedByOther(string argDataFileName, out string argComputerName, out string argUserName)
        {
            TFileOwnershipDetails fileDetails = new TFileOwnershipDetails();
            bool result = false;
            argComputerName = "";
            argUserName = "";
            try
            {
                if (FileOwnershipDetails(argDataFileName, ref fileDetails))
                {
                    argComputerName = fileDetails.ComputerName;
                    argUserName = fileDetails.UserName;

                    // Check whether we have acquired the ownership
                    result = !((fileDetails.ComputerName == Environment.MachineName)
                    && (fileDetails.UserName == Environment.UserName)
                    && (fileDetails.ProcessID == string.Format("{0}", Process.GetCurrentProcess().Id)));
                }
            }
            catch (System.Exception e)
            {
                System.Console.WriteLine(e.StackTrace);
                result = true;
            }
            return result;
        }

        /// <summary>
        /// Builds the lock path by joining Path.GetFullPath(argDataFileName), the "~$" prefix, the
        /// bare file name and the "loc" suffix. The same name is used for writing, reading and
        /// cleaning, so all of these must keep calling this method.
        /// </summary>
        public static string GetOwnershipFileName(string argDataFileName)
        {
            string FilePath = Path.GetFullPath(argDataFileName);
            string filename = Path.GetFileName(argDataFileName);
            return FilePath + Utils.LockFileNamePrefix + filename + Utils.LockFileExtensionSuffix;
        }

        /// <summary>
        /// Clears all three fields first, so a missing lock file or a missing line leaves "" rather
        /// than stale values. Returns true only when machine, user and process id are all
        /// non-empty.
        /// </summary>
        public static bool FileOwnershipDetails(string argDataFileName, ref TFileOwnershipDetails argDetails)
        {
            bool result = false;

            argDetails.ComputerName = "";
            argDetails.UserName = "";
            argDetails.ProcessID = "";

            string fileLockFilename = GetOwnershipFileName(argDataFileName);

            if (!File.Exists(fileLockFilename))
                return (result);

            // The owner holds the lock file open for read-write, so it is read sharing write access.
            string[] locations;
            using (var reader = new StreamReader(new FileStream(fileLockFilename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                locations = reader.ReadToEnd().Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string location in locations)
            {
                // Only the text between the first and second '=' is kept as the value. The
                // "Filename" line matches none of the branches and is ignored.
                string[] fileNameandValue = location.Split('=');

                if (location.StartsWith(ComputerName))
                    argDetails.ComputerName = fileNameandValue[1];
                else if (location.StartsWith(UserName))
                    argDetails.UserName = fileNameandValue[1];
                else if (location.StartsWith(ProcessID))
                    argDetails.ProcessID = fileNameandValue[1];
            }
            result = (argDetails.ComputerName != "") && (argDetails.UserName != "") && (argDetails.ProcessID != "");
            return (result);
        }

        /// <summary>
        /// Chooses how to tell the user about a lock held by someone else: an entry in the messages
        /// panel or a modal warning. Any other warning level does nothing.
        /// </summary>
        public static void FileOwnershipWarnOwnedByOther(string argFullFileName, string argComputerName, string argUserName, TFileOwnershipWarningLevel argFileOwnershipWarningLevel)
        {
            if (IsMelnotroViewer())
                return;

            if (argFileOwnershipWarningLevel == TFileOwnershipWarningLevel.eFileOwnershipWarningLevel_Message)
            {
                FileOwnershipWarnOwnedByOtherMessage(argFullFileName, argComputerName, argUserName);
            }
            else if (argFileOwnershipWarningLevel == TFileOwnershipWarningLevel.eFileOwnershipWarningLevel_Dialog)
            {
                FileOwnershipWarnOwnedByOtherDialog(argFullFileName, argComputerName, argUserName);
            }
        }

        /// <summary>
        /// Adds an error-level "[Locked File]" entry to the workspace messages panel. It returns
        /// quietly when there is no workspace or no messages manager.
        /// </summary>
        public static void FileOwnershipWarnOwnedByOtherMessage(string argFullFileName, string argComputerName, string argUserName)
        {
            if (IsMelnotroViewer())
                return;

            IDXPWorkSpace workSpace = GlobalVars.DXPWorkSpace;
            if (workSpace == null)
                return;

            IDXPMessagesManager msgManager = IDXPWorkSpaceHelper.DM_MessagesManager(workSpace);
            if (msgManager == null)
                return;

            string Description = Path.GetFileName(argFullFileName) + " is used by " + argUserName + " on " + argComputerName + ". You will not be able to save your changes.";
            string ModuleName = GlobalVars.Client.GetProductName();
            string fname = argFullFileName;
            string ResourceURI = "FileName=" + argFullFileName;
            // The icon is chosen by indexing DXPConstant.ImageIndexErrorLevels with the error
            // level's enum value.
            int imageIndex = DXPConstant.ImageIndexErrorLevels[(int)TErrorLevel.eErrorLevelError];
            {
                msgManager.AddMessage("[Locked File]", Description, ModuleName, fname, "WorkspaceManager:OpenObject", ResourceURI, imageIndex,
                                      false, "", "");
            }
        }

        public static void FileOwnershipWarnOwnedByOtherDialog(string argFullFileName, string argComputerName, string argUserName)
        {
            if (IsMelnotroViewer())
                return;

            Utils.ShowWarning(Path.GetFileName(argFullFileName) + " is used and locked by " + argUserName + " on " + argComputerName + ".\nYou will not be able to save your changes.");
        }

        /// <summary>
        /// Adds a no-report-level "[Unlocked File]" entry saying the file can now be saved. It uses
        /// the same workspace and messages-manager guards as the locked-file message.
        /// </summary>
        public static void FileOwnershipReportAcquisitionMessage(string argFullFileName, string argComputerName, string argUserName)
        {
            if (IsMelnotroViewer())
                return;

            IDXPWorkSpace workSpace = GlobalVars.DXPWorkSpace;
            if (workSpace == null)
                return;

            IDXPMessagesManager msgManager = IDXPWorkSpaceHelper.DM_MessagesManager(workSpace);
            if (msgManager == null)
                return;

            string Description = "[Unlocked File]";
            string Description2 = Path.GetFileName(argFullFileName) + " is available for " + argUserName + " on " + argComputerName + ". You will be able to save your changes.";
            string ModuleName = GlobalVars.Client.GetProductName();
            string fname = argFullFileName;
            string ResourceURI = "WorkspaceManager:OpenObject";
            string ImageURI = "FileName=" + argFullFileName;
            int imageIndex = DXPConstant.ImageIndexErrorLevels[(int)TErrorLevel.eErrorLevelNoReport];
            {
                msgManager.AddMessage(Description, Description2, ModuleName, fname, ResourceURI, ImageURI, imageIndex,
                                      false, "", "");
            }
        }

        /// <summary>
        /// Returns true only when the file exists and a read-write open of it succeeds, so no live
        /// owner holds it. Returns false when the file is missing or the open throws; any stream
        /// opened here is always closed in finally.
        /// </summary>
        public static bool OwnershipFileIsDangling(string argLockFileName)
        {

            if (File.Exists(argLockFileName))
            {
                FileStream lockFileStream = null;
                try
                {
                    lockFileStream = new FileStream(argLockFileName, FileMode.Open, FileAccess.ReadWrite);
                    return true;
                }
                catch (System.Exception e)
                {
                    System.Console.WriteLine(e.StackTrace);
                    return false;
                }
                finally
                {
                    if (lockFileStream != null)
                    {
                        lockFileStream.Close();
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Deletes the lock file only when OwnershipFileIsDangling reports that no process holds
        /// it; a live owner's file is left alone.
        /// </summary>
        public static void FileOwnershipCleanDanglingOwnershipFile(string argDataFileName)
        {
            string lockFileName = GetOwnershipFileName(argDataFileName);
            if (OwnershipFileIsDangling(lockFileName))
                File.Delete(lockFileName);
        }

        /// <summary>
        /// Appends argSlash unless the string already ends with it. For example, "C:\dir" with '\'
        /// gives "C:\dir\", and "" gives "\".
        /// </summary>
        public static string AddSlash(string argStr, char argSlash)
        {
            int l;
            l = argStr.Length;
            if ((l == 0) || (argStr[l - 1] != argSlash))
                return argStr + argSlash;
            else
                return argStr;
        }

        /// <summary>
        /// Stack of progress states; the last element is the current one. CurrentPercentState
        /// throws on an empty list, so callers check Count first, as PercentActive and
        /// MarqueeActive do.
        /// </summary>
        private static List<TPercentState> percentStack = new List<TPercentState>();

        /// <summary>
        /// An empty caption falls back to "Warning". ShowInfo and ShowError follow the same rule
        /// with "Information" and "Error".
        /// </summary>
        public static void ShowWarning(string argText, string argCaption = "")
        {
            if (argCaption == "")
                MessageBox.Show(argText, @"Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            else
                MessageBox.Show(argText, argCaption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void ShowInfo(string argText, string argCaption = "")
        {
            if (argCaption == "")
                MessageBox.Show(argText, @"Information", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show(argText, argCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void ShowError(string argText, string argCaption = "")
        {
            if (argCaption == "")
                MessageBox.Show(argText, @"Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            else
                MessageBox.Show(argText, argCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public static void ShowMessage(string argText)
        {
            MessageBox.Show(argText, @"", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static bool ConfirmOKCancel(string argText)
        {
            return MessageBox.Show(argText, @"", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK;
        }

        public static bool ConfirmNoYes(string argText)
        {
            return MessageBox.Show(argText, @"", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        public static bool ConfirmNoYesCancel(string argText)
        {
            // Only Yes gives true, so No and Cancel cannot be told apart by the caller.
            return MessageBox.Show(argText, @"", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        public static bool ConfirmNoYesWithCaption(string argCaption, string argText)
        {
            return MessageBox.Show(argText, argCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        /// <summary>
        /// Returns null when the client has no options manager. The writer variant below follows
        /// the same rule.
        /// </summary>
        public static IOptionsReader ServerOptionsReader(string serverName)
        {
            IOptionsReader result = null;
            IOptionsManager optionsManager = IClientHelper.GetOptionsManager(GlobalVars.Client);
            if (optionsManager != null)
            {
                result = IOptionsManagerHelper.GetOptionsReader(optionsManager, serverName, "");
            }
            return result;
        }

        public static IOptionsWriter ServerOptionsWriter(string serverName)
        {
            IOptionsWriter result = null;
            IOptionsManager optionsManager = IClientHelper.GetOptionsManager(GlobalVars.Client);
            if (optionsManager != null)
            {
                result = IOptionsManagerHelper.GetOptionsWriter(optionsManager, serverName);
            }
            return result;
        }


        /// <summary>
        /// Cache for IsMelnotroViewer; isMelnotroUserSet marks that isMelnotroUser holds a real
        /// answer.
        /// </summary>
        private static bool isMelnotroUserSet = false;
        private static bool isMelnotroUser = false;

        /// <summary>
        /// Asks the client API once and caches the answer. When the API is not yet available, it
        /// returns false without caching, so later calls ask again.
        /// </summary>
        public static bool IsMelnotroViewer()
        {
            if (!isMelnotroUserSet)
            {
                IClientAPI_Interface clientAPI = IClientHelper.GetClientAPI(GlobalVars.Client);
                if (clientAPI == null)
                    return false;

                isMelnotroUser = clientAPI.IsMelnotroViewer();
                isMelnotroUserSet = true;
            }

            return isMelnotroUser;
        }

        /// <summary>
        /// When the path belongs to an open document, returns that document's project. Otherwise
        /// the path is looked up as a project path. Returns null with no workspace.
        /// </summary>
        public static IDXPProject GetProjectOfDocument(string argDocPath)
        {
            IDXPWorkSpace workSpace = GlobalVars.DXPWorkSpace;
            if (workSpace == null)
                return null;

            IDXPDocument doc = IDXPWorkSpaceHelper.DM_GetDocumentFromPath(workSpace, argDocPath);
            if (doc != null)
                return IDXPDocumentHelper.DM_Project(doc);
            else
                return IDXPWorkSpaceHelper.DM_GetProjectFromPath(workSpace, argDocPath);
        }

        /// <summary>
        /// Returns "" when the client API is unavailable.
        /// </summary>
        public static string SpecialFolderMyDesigns()
        {
            IClientAPI_Interface clientAPI = IClientHelper.GetClientAPI(GlobalVars.Client);
            if (clientAPI == null)
                return "";
            return clientAPI.SpecialFolder_MyDesigns();
        }

        /// <summary>
        /// Passes the parameters by value to the non-ref overload, so any reply the module writes
        /// into them is dropped.
        /// </summary>
        public static void RunCommand(string argIdString, string argSpecialParameter)
        {
            IServerDocumentView currentDocumentView = IClientHelper.GetCurrentView(GlobalVars.Client);
            MessageRouterSendCommandToModule(argIdString, argSpecialParameter, currentDocumentView);
        }

        public static void RunCommand(string argIdString, string argSpecialParameter, IServerDocumentView argDocumentView)
        {
            MessageRouterSendCommandToModule(argIdString, argSpecialParameter, argDocumentView);
        }

        public static void MessageRouterSendCommandToModule(string argProcess, string argParameters, IServerDocumentView argDocumentView)
        {
            if (GlobalVars.Client != null)
            {
                IProcessLauncher processLauncher = GlobalVars.Client as IProcessLauncher;
                processLauncher.SendMessage(argProcess, ref argParameters, argDocumentView);
            }
        }

        /// <summary>
        /// Walks a working copy (upper-cased when argIgnoreCase is set) to find each match, but
        /// copies text from the original, so untouched text keeps its case. For example, ("aXbx",
        /// "x", "-", true, true) finds "X" at 1 and "X" at 1 of "BX", giving "a-b-". With
        /// argReplaceAll false, the rest after the first match is appended unchanged.
        /// </summary>
        public static string StringReplace(string argStr, string argOldPattern, string argNewPattern, bool argReplaceAll, bool argIgnoreCase)
        {
            string res;
            string temp, oldPattern;
            int pos;
            string source;
            res = null;
            temp = argStr;
            oldPattern = argOldPattern;
            if (argIgnoreCase)
            {
                temp = temp.ToUpper();
                oldPattern = oldPattern.ToUpper();
            }
            source = argStr;
            while (temp != "")
            {
                pos = temp.IndexOf(oldPattern);
                if (pos < 0)
                {
                    res += source;
                    break;
                }
                res = res + source.Substring(0, pos) + argNewPattern;
                // source and temp are cut by the same amount each pass, so a position found in
                // temp stays valid in source.
                source = source.Substring(pos + oldPattern.Length);
                if (!argReplaceAll)
                {
                    res += source;
                    break;
                }
                temp = temp.Substring(pos + oldPattern.Length);
            }
            return res;
        }

        public static string GetTemporaryFileName()
        {
            return Path.GetTempFileName();
        }

        /// <summary>
        /// The random name is appended directly, so argBaseFolder must already end in a separator,
        /// for example by way of AddSlash. No file is created, unlike the parameterless overload,
        /// which calls Path.GetTempFileName.
        /// </summary>
        public static string GetTemporaryFileName(string argBaseFolder)
        {
            return argBaseFolder + Path.GetRandomFileName();
        }

        /// <summary>
        /// Case-insensitive prefix test. Because the prefix must sit at the start, argIndex is 0 on
        /// a match and -1 otherwise.
        /// </summary>
        public static bool GetStringPrefixAndIndex(string argStr, string argPrefix, out int argIndex)
        {
            argIndex = -1;
            if (argStr.StartsWith(argPrefix, StringComparison.OrdinalIgnoreCase))
            {
                argIndex = argStr.IndexOf(argPrefix, StringComparison.OrdinalIgnoreCase);
                return true;
            }
            return false;
        }

        /// <summary>
        /// When false, every status-bar call and the Percent* methods that check it return at once.
        /// </summary>
        private static bool commandShowStatus = true;


        public static void StatusBarSetState(int argIndex, string argStr)
        {
            if (!commandShowStatus)
                return;

            IGUIManager gUIManager = GlobalVars.GUIManager;
            if (gUIManager == null)
                return;
            gUIManager.StatusBar_SetState(argIndex, argStr);
        }

        public static string StatusBarGetState(int argIndex)
        {
            if (!commandShowStatus)
                return "";
            IGUIManager gUIManager = GlobalVars.GUIManager;
            if (gUIManager == null)
                return "";
            return gUIManager.StatusBar_GetState(argIndex);
        }

        public static void StatusBarSetStateDefault()
        {
            if (!commandShowStatus)
                return;
            IGUIManager gUIManager = GlobalVars.GUIManager;
            if (gUIManager == null)
                return;
            // The special index values from TPercentRestoreIndex make StatusBar_SetState restore
            // the default, push or pop, instead of writing a text slot; the string is unused for
            // these.
            gUIManager.StatusBar_SetState((int)TPercentRestoreIndex.eStatusBarSpecialIndex_RestoreToDefault, "");
        }

        public static void StatusBarPushStatus()
        {
            if (!commandShowStatus)
                return;
            IGUIManager gUIManager = GlobalVars.GUIManager;
            if (gUIManager == null)
                return;
            gUIManager.StatusBar_SetState((int)TPercentRestoreIndex.eStatusBarSpecialIndex_Push, "");
        }

        public static void StatusBarPopStatus()
        {
            if (!commandShowStatus)
                return;
            IGUIManager gUIManager = GlobalVars.GUIManager;
            if (gUIManager == null)
                return;
            gUIManager.StatusBar_SetState((int)TPercentRestoreIndex.eStatusBarSpecialIndex_Pop, "");
        }

        /// <summary>
        /// Throws when the stack is empty; PercentActive and MarqueeActive check Count before
        /// calling it.
        /// </summary>
        public static TPercentState CurrentPercentState()
        {
            return percentStack[percentStack.Count - 1];
        }
        public static bool PercentActive()
        {
            return ((percentStack.Count > 0) && (!CurrentPercentState().Marquee));
        }

        public static bool MarqueeActive()
        {
            return ((percentStack.Count > 0) && CurrentPercentState().Marquee);
        }

        /// <summary>
        /// Saves the current status bar, shows the initial text and pushes a determinate state with
        /// a count of 0 of argTotalCount. Pair each call with PercentFinish, which pops the status
        /// bar.
        /// </summary>
        public static void PercentInit(string argInitialString, int argTotalCount)
        {
            if (!commandShowStatus)
                return;
            StatusBarPushStatus();
            StatusBarSetState((int)TPercentRestoreIndex.eStatusBarSpecialIndex_PercentInitial, argInitialString);
            // TPercentState is a value type (its fields are set on an unassigned local), so any
            // change must be written back into the list.
            TPercentState percentState;
            percentState.TotalPercentCount = argTotalCount;
            percentState.CurrentPercentCount = 0;
            percentState.OldPercent = 0;
            percentState.Marquee = false;

            percentStack.Add(percentState);
        }

        public static void PercentFinish()
        {
            if (!commandShowStatus)
                return;
            if (PercentActive())
            {
                StatusBarSetState((int)TPercentRestoreIndex.eStatusBarSpecialIndex_PercentDeInit, "");
                StatusBarPopStatus();

                // Clears every stacked state, not just the top one, after popping the status bar
                // once.
                percentStack.Clear();
            }
        }

        /// <summary>
        /// Adds argAmountToIncrement - 1 here because PercentUpdate adds one more, giving a net
        /// step of argAmountToIncrement. For example, 5 gives +4 here and +1 there.
        /// </summary>
        public static void PercentUpdateByNumber(int argAmountToIncrement)
        {
            if (!commandShowStatus)
                return;
            if (PercentActive())
            {

                TPercentState temp = CurrentPercentState();
                temp.CurrentPercentCount = CurrentPercentState().CurrentPercentCount + argAmountToIncrement-1;
                percentStack[percentStack.Count - 1] = temp;
                PercentUpdate();
            }

        }

        /// <summary>
        /// Advances the count by one and sends one PercentUpdate tick for each whole percent gained
        /// since the last call. For example, with a total of 200, counts 1 and 2 give 0% and then
        /// 1%, so only the second call sends a tick. A total of 0 jumps straight to 100%, and the
        /// percentage is capped at 100, so no more than 100 ticks are sent in all.
        /// </summary>
        public static void PercentUpdate()
        {
            int i, newPercent;
            
            if (!commandShowStatus)
                return;
            if (PercentActive())
            {

                // Works on a copy because the state is a struct; the write-back at the end stores
                // the new count and OldPercent.
                TPercentState temp = CurrentPercentState();
                temp.CurrentPercentCount = temp.CurrentPercentCount + 1;
                if (temp.TotalPercentCount == 0)
                    newPercent = 100;
                else
                    newPercent = (int)((temp.CurrentPercentCount * 100.0) / (1.0 * temp.TotalPercentCount));
                if (newPercent > 100)
                    newPercent = 100;
                for (i = temp.OldPercent; i < newPercent; i++)
                    StatusBarSetState((int)TPercentRestoreIndex.eStatusBarSpecialIndex_PercentUpdate, "");
                temp.OldPercent = newPercent;
                percentStack[percentStack.Count - 1] = temp;
            }

        }

        /// <summary>
        /// Starts a marquee (no known total) state. It does not check commandShowStatus itself, but
        /// the status-bar helpers it calls do, while the stack entry is still pushed.
        /// </summary>
        public static void PercentBeginUndeterminedOperation(string argInitialString)
        {

            StatusBarPushStatus();
            StatusBarSetState((int)TPercentRestoreIndex.eStatusBarSpecialIndex_PercentMarqueeInitial, argInitialString);
            TPercentState percentState;
            percentState.TotalPercentCount = 0;
            percentState.CurrentPercentCount = 0;
            percentState.OldPercent = 0;
            percentState.Marquee = true;

            percentStack.Add(percentState);
        }

        /// <summary>
        /// Acts only when the top state is a marquee. It then sends the marquee de-init, pops the
        /// status bar and clears the whole stack.
        /// </summary>
        public static void PercentEndUndeterminedOperation()
        {

            if (MarqueeActive())
            {
                StatusBarSetState((int)TPercentRestoreIndex.eStatusBarSpecialIndex_PercentMarqueeDeInit, "");
                StatusBarPopStatus();

                percentStack.Clear();
            }

        }

        /// <summary>
        /// These two only send the complex-operation start and end indices; they do not touch the
        /// percent stack.
        /// </summary>
        public static void PercentBeginComplexOperation(string argInitialString)
        {
            StatusBarSetState((int)TPercentRestoreIndex.eStatusBarSpecialIndex_PercentComplexInitial, argInitialString);
        }

        public static void PercentEndComplexOperation()
        {
            StatusBarSetState((int)TPercentRestoreIndex.eStatusBarSpecialIndex_PercentComplexDeInitial, "");
        }

        /// <summary>
        /// Returns null when there is no workspace or when the workspace returns an empty path for
        /// the new document.
        /// </summary>
        public static IServerDocument CreateNewDocumentFromDocumentKind(string argDocumentKind)
        {
            IServerDocument result = null;
            IDXPWorkSpace workSpace = GlobalVars.DXPWorkSpace;
            if (workSpace == null)
            {
                return null;
            }
            string docPath = workSpace.DM_CreateNewDocument(argDocumentKind);
            if (docPath != "")
                result = IClientHelper.GetDocumentByPath(GlobalVars.Client, docPath);
            return result;
        }

        /// <summary>
        /// Splits on both '|' and '=', so "A=1|B=2" becomes A, 1, B, 2. The token after a
        /// case-insensitive name match is returned. A name in last position gives "" and true. Null
        /// or empty input gives false and leaves argVal unchanged.
        /// </summary>
        public static bool GetParamterValue(string argParams, string argParamName, ref string argVal)
        {
            if (string.IsNullOrEmpty(argParams))
                return false;

            char[] sep = new char[2] { '|', '=' };
            string[] separated = argParams.Split(sep);
            for (int i = 0; i < separated.Length; i++)
            {
                string l = separated[i];
                if (l.Equals(argParamName, StringComparison.OrdinalIgnoreCase))
                {
                    if (i < separated.Length - 1)
                    {
                        argVal = separated[i + 1];
                        return true;
                    }
                    else
                    {
                        argVal = "";
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Appends "|name=value" (no leading '|' when result is empty) and turns a null value into
        /// "". For example, result "A=1" with name "B" and value null becomes "A=1|B=". Existing
        /// names are not checked, so a repeated name is appended again. An empty name leaves result
        /// unchanged.
        /// </summary>
        public static void SetParamterValue(ref string result, string argParamName, string argVal)
        {
            if (!string.IsNullOrEmpty(argParamName))
            {
                if (!string.IsNullOrEmpty(result))
                {
                    result = result + "|";
                }
                if (argVal == null)
                    argVal = "";
                result = result + argParamName + "=" + argVal;
            }
        }

        /// <summary>
        /// The name a vault revision is shown under: the item's HRID, or "comment (HRID)" when the
        /// revision has a comment.
        /// </summary>
        public static string GetRevisionDisplayName(IULB_ItemRevision argRevision)
        {
            string comment = argRevision.GetComment();
            return string.IsNullOrEmpty(comment) ? argRevision.GetItemHRID() : string.Format("{0} ({1})", comment, argRevision.GetItemHRID());
        }

        /// <summary>
        /// A string's hash code as the .NET Framework (64-bit, unrandomized) computes it, the same on every run and
        /// runtime (037's back-drill specs hash through it); null gives 0.
        /// </summary>
        public static int GetFxHashCode(string argValue)
        {
            if (argValue == null)
                return 0;
            int hash1 = 5381;
            int hash2 = hash1;
            // Two accumulators take the even-index and odd-index characters in turn, each doing
            // hash * 33 XOR character. The final multiply is wrapped in unchecked so it overflows
            // silently.
            for (int i = 0; i < argValue.Length; i += 2)
            {
                hash1 = ((hash1 << 5) + hash1) ^ argValue[i];
                if (i + 1 < argValue.Length)
                    hash2 = ((hash2 << 5) + hash2) ^ argValue[i + 1];
            }
            return unchecked(hash1 + hash2 * 1566083941);
        }

        /// <summary>
        /// Same as the overload above, but it takes the workspace from the client instead of
        /// GlobalVars and does not check it for null.
        /// </summary>
        public static IServerDocument CreateNewDocumentFromDocumentKind(ref string argDocumentKind)
        {
            IServerDocument result = null;
            IDXPWorkSpace workSpace = IClientHelper.GetDXPWorkspace(GlobalVars.Client);
            string docPath = workSpace.DM_CreateNewDocument(argDocumentKind);
            if (docPath != "")
                result = IClientHelper.GetDocumentByPath(GlobalVars.Client, docPath);
            return result;
        }

    }
}
