/*
 * Static helpers for a host application reached through GlobalVars: dotted notification-name
 * matching, key and command routing to the client, message boxes, options access, status-bar
 * progress, and per-file lock records. The lock scheme runs in a cycle:
 * FileOwnershipRegisterAcquisition writes a sidecar lock file and returns a stream kept open with
 * read-only sharing, FileOwnershipIsOwnedByOther reads the file back through FileOwnershipDetails
 * and compares it with the current machine, user and process, and
 * FileOwnershipUnRegisterAcquisition closes that stream and deletes the file. The progress helpers
 * keep a static stack of TPercentState and drive the status bar with negative state codes, and
 * each finishing call clears the whole stack. Many helpers quietly do nothing when the client,
 * workspace or GUI manager is null, and the lock helpers skip their work when IsMelnotroViewer is
 * true.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DXP;

namespace DXP
{
    public static class Utils
    {
        /// <summary>
        /// Key names are written as Key=Value lines into a lock file, and FileOwnershipDetails
        /// recognises lines by these prefixes.
        /// </summary>
        public const string LockedFilesRecordName = "LockedFiles.loc";
        public const string SectionName = "LockedFile";
        public const string LockedFileName = "Filename";
        public const string ComputerName = "ComputerName";
        public const string UserName = "UserName";
        public const string ProcessID = "ProcessID";
        /// <summary>
        /// GetOwnershipFileName places the prefix and suffix around the data file's name when it
        /// builds the lock file name.
        /// </summary>
        public const string LockFileExtensionSuffix = "loc";
        public const string LockFileNamePrefix = "~$";

        /// <summary>
        /// Returns argStr unchanged unless it starts with argSubStr. When it does, the prefix and a
        /// single '.' after it are cut off. For example, "a.b.c" with sub-string "a.b" gives "c".
        /// </summary>
        public static string CutNotificationLeft(string argStr, string argSubStr)
        {
            string bufStr = argStr;
            // Only a match at position 0 counts, and no '.' boundary is required, so "a.bc" with
            // "a.b" gives "c". An empty argSubStr matches at 0, which keeps the whole string apart
            // from a leading '.'.
            if (argStr.IndexOf(argSubStr) == 0)
            {
                bufStr = argStr.Substring(argSubStr.Length);
                if (bufStr.Length > 0 && bufStr[0] == '.')
                {
                    bufStr = bufStr.Substring(1);
                }
            }

            return bufStr;
        }
        /// <summary>
        /// For example, with argSubStr "a.b", both "a.b" and "a.b.c" match, but "a.bc" does not,
        /// because index 3 holds 'c'.
        /// </summary>
        public static bool NotificationStartsFrom(string argStr, string argSubStr)
        {
            // True when argStr starts with argSubStr and either equals it or has a '.' at index
            // argSubStr.Length. An empty argSubStr therefore matches only an empty argStr or one
            // that begins with '.'.
            return argStr.IndexOf(argSubStr) == 0 && (argSubStr.Length == argStr.Length || argStr[argSubStr.Length] == '.');
        }

        /// <summary>
        /// Passes the key and the current modifier state to the GUI manager's hotkey buffer. When
        /// the buffer accepts the key, it runs the current hotkey and returns true. It returns
        /// false when the buffer declines the key or when there is no GUI manager.
        /// </summary>
        public static bool ProcessKeyByClient(ushort keyID)
        {
            bool result = false;
            IGUIManager guiManager = GlobalVars.GUIManager;
            if (guiManager != null)
            {
                // Modifiers are read from Control.ModifierKeys at the moment of the call, not from
                // the key event that produced keyID.
                bool Ctrl = (Control.ModifierKeys & Keys.Control) != 0;
                bool Shift = (Control.ModifierKeys & Keys.Shift) != 0;
                bool Alt = (Control.ModifierKeys & Keys.Alt) != 0;
                if (guiManager.AddKeyToBuffer(keyID, Alt, Shift, Ctrl))
                {
                    guiManager.LaunchCurrentHotkey();
                    result = true;
                }
            }

            guiManager = null;
            return result;
        }

        /// <summary>
        /// The client's handle value is widened to long before it becomes an IntPtr, and
        /// IntPtr.Zero is returned when there is no client.
        /// </summary>
        public static IntPtr MessageRouterGetStateMainWindowHandle()
        {
            if (GlobalVars.Client != null)
            {
                return (IntPtr)(long)GlobalVars.Client.GetRealMainWindowHandle();
            }

            return IntPtr.Zero;
        }

        /// <summary>
        /// The parameters pass through a local copy, so whatever the client writes back reaches the
        /// caller's variable. With no client, argParameters is left as it was.
        /// </summary>
        public static void MessageRouterSendCommandToModule(string argProcess, ref string argParameters, IServerDocumentView argDocumentView)
        {
            if (GlobalVars.Client != null)
            {
                var processLauncher = GlobalVars.Client as IProcessLauncher;
                string v = argParameters;
                processLauncher.SendMessage(argProcess, ref v, argDocumentView);
                argParameters = v;
            }
        }

        /// <summary>
        /// Same pattern as the ref send overload but calls PostMessage, and any value the client
        /// writes back is copied into argParameters.
        /// </summary>
        public static void MessageRouterPostCommandToModule(string argProcess, ref string argParameters, IServerDocumentView argDocumentView)
        {
            if (GlobalVars.Client != null)
            {
                var processLauncher = GlobalVars.Client as IProcessLauncher;
                string v = argParameters;
                processLauncher.PostMessage(argProcess, ref v, argDocumentView);
                argParameters = v;
            }
        }

        /// <summary>
        /// Centres on the primary screen and keeps the control's size. For a screen spanning
        /// 0..1920 by 0..1080 and a 400x200 control, the new position is ((0+1920-400)/2,
        /// (0+1080-200)/2) = (760, 440).
        /// </summary>
        public static void CenterControlOnActiveMonitor(Control argControl)
        {
            Screen primaryScreen = Screen.PrimaryScreen;
            if (primaryScreen != null)
                argControl.SetBounds((primaryScreen.Bounds.Left + primaryScreen.Bounds.Right - argControl.Bounds.Width) / 2, (primaryScreen.Bounds.Top + primaryScreen.Bounds.Height - argControl.Bounds.Height) / 2, argControl.Bounds.Width, argControl.Bounds.Height);
        }

        /// <summary>
        /// Writes the lock file and returns a stream that the caller must keep and later pass to
        /// FileOwnershipUnRegisterAcquisition. It returns null in the viewer or when the write
        /// fails.
        /// </summary>
        public static FileStream FileOwnershipRegisterAcquisition(string argDataFileName)
        {
            if (IsMelnotroViewer())
            {
                return null;
            }

            // Only the data file's name, without its folder, is recorded in the Filename line.
            string dataFileName = Path.GetFileName(argDataFileName);
            string lockFileName = GetOwnershipFileName(argDataFileName);
            var ownershipDetails = new ArrayList();
            ownershipDetails.Add($"{LockedFileName}={dataFileName}");
            ownershipDetails.Add($"{ComputerName}={Environment.MachineName}");
            ownershipDetails.Add($"{UserName}={Environment.UserName}");
            ownershipDetails.Add($"{ProcessID}={Process.GetCurrentProcess().Id}");
            try
            {
                // When another process still holds this lock file open with read-only sharing,
                // opening it for writing throws, and the method returns null.
                File.WriteAllLines(lockFileName, (string[])ownershipDetails.ToArray(typeof(string)));
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.StackTrace);
                return null;
            }

            // Read sharing lets FileOwnershipDetails read the details while the file is held, but
            // it blocks any other read-write open, and OwnershipFileIsDangling relies on that
            // block.
            return new FileStream(lockFileName, FileMode.Open, FileAccess.ReadWrite, FileShare.Read);
        }

        /// <summary>
        /// The stream is closed before the delete, because a file still held open without delete
        /// sharing cannot be removed.
        /// </summary>
        public static void FileOwnershipUnRegisterAcquisition(string argDataFileName, FileStream argLockFileHandle)
        {
            if (!IsMelnotroViewer())
            {
                argLockFileHandle.Close();
                string lockFileName = GetOwnershipFileName(argDataFileName);
                if (File.Exists(lockFileName))
                {
                    File.Delete(lockFileName);
                }
            }
        }

        /// <summary>
        /// Returns false when no complete lock record exists, and in that case both out values stay
        /// empty. It returns true when the computer, user or process id differs from the current
        /// one, so the same user in a second process also counts as another owner. Any exception,
        /// such as a read error or a malformed line, also gives true.
        /// </summary>
        public static bool FileOwnershipIsOwnedByOther(string argDataFileName, out string argComputerName, out string argUserName)
        {
            var fileOwnershipDetails = new TFileOwnershipDetails();
            bool isOwnedByOther = false;
            argComputerName = "";
            argUserName = "";
            try
            {
                if (FileOwnershipDetails(argDataFileName, ref fileOwnershipDetails))
                {
                    argComputerName = fileOwnershipDetails.ComputerName;
                    argUserName = fileOwnershipDetails.UserName;
                    // The process id is compared as text, against the current id formatted as a
                    // string.
                    isOwnedByOther = fileOwnershipDetails.ComputerName != Environment.MachineName || fileOwnershipDetails.UserName != Environment.UserName || fileOwnershipDetails.ProcessID != $"{Process.GetCurrentProcess().Id}" ? true : false;
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.StackTrace);
                isOwnedByOther = true;
            }

            return isOwnedByOther;
        }

        /// <summary>
        /// The lock name is built from the data file's full path itself, not its folder. For
        /// example, "C:\d\a.txt" gives "C:\d\a.txt~$a.txtloc".
        /// </summary>
        public static string GetOwnershipFileName(string argDataFileName)
        {
            string fullPath = Path.GetFullPath(argDataFileName);
            string dataFileName = Path.GetFileName(argDataFileName);
            string text = fullPath + LockFileNamePrefix + dataFileName + LockFileExtensionSuffix;
            return text;
        }

        /// <summary>
        /// Clears all three fields first, so a caller sees empty strings whenever false is
        /// returned. The result is true only when ComputerName, UserName and ProcessID all end up
        /// non-empty. The Filename line is not needed for that.
        /// </summary>
        public static bool FileOwnershipDetails(string argDataFileName, ref TFileOwnershipDetails argDetails)
        {
            bool isFound = false;
            argDetails.ComputerName = "";
            argDetails.UserName = "";
            argDetails.ProcessID = "";
            string ownershipFileName = GetOwnershipFileName(argDataFileName);
            // The file is read only when it exists.
            if (!File.Exists(ownershipFileName))
            {
                return isFound;
            }

            // The owner holds the lock file open for read-write, so it is read sharing write access.
            string[] allLines;
            using (var reader = new StreamReader(new FileStream(ownershipFileName, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                allLines = reader.ReadToEnd().Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            string[] array = allLines;
            foreach (string text in array)
            {
                string text2 = text;
                // Only the part between the first and second '=' is kept as the value. A matching
                // line with no '=' makes array2[1] throw, which FileOwnershipIsOwnedByOther turns
                // into true.
                string[] array2 = text2.Split('=');
                // The prefix test is culture-sensitive StartsWith, and the "Filename=" line
                // matches none of the three prefixes, so it is skipped.
                if (text.StartsWith(ComputerName))
                {
                    argDetails.ComputerName = array2[1];
                }
                else if (text.StartsWith(UserName))
                {
                    argDetails.UserName = array2[1];
                }
                else if (text.StartsWith(ProcessID))
                {
                    argDetails.ProcessID = array2[1];
                }
            }

            isFound = argDetails.ComputerName != "" && argDetails.UserName != "" && argDetails.ProcessID != "";
            return isFound;
        }

        /// <summary>
        /// Dispatches on the warning level. Any level other than Message or Dialog does nothing.
        /// </summary>
        public static void FileOwnershipWarnOwnedByOther(string argFullFileName, string argComputerName, string argUserName, TFileOwnershipWarningLevel argFileOwnershipWarningLevel)
        {
            if (!IsMelnotroViewer())
            {
                if (argFileOwnershipWarningLevel == TFileOwnershipWarningLevel.eFileOwnershipWarningLevel_Message)
                {
                    FileOwnershipWarnOwnedByOtherMessage(argFullFileName, argComputerName, argUserName);
                }
                else if (argFileOwnershipWarningLevel == TFileOwnershipWarningLevel.eFileOwnershipWarningLevel_Dialog)
                {
                    FileOwnershipWarnOwnedByOtherDialog(argFullFileName, argComputerName, argUserName);
                }
            }
        }

        /// <summary>
        /// Adds a "[Locked File]" entry to the workspace messages panel. Its callback
        /// "FileName=&lt;path&gt;" is paired with the "WorkspaceManager:OpenObject" process, and it
        /// uses the icon ImageIndexErrorLevels[2]. It returns quietly in the viewer or when there
        /// is no workspace or messages manager.
        /// </summary>
        public static void FileOwnershipWarnOwnedByOtherMessage(string argFullFileName, string argComputerName, string argUserName)
        {
            IDXPMessagesManager messagesManager;
            if (IsMelnotroViewer())
            {
                return;
            }

            IDXPWorkSpace currentWorkspace = GlobalVars.DXPWorkSpace;
            if (currentWorkspace == null)
            {
                return;
            }

            messagesManager = IDXPWorkSpaceHelper.DM_MessagesManager(currentWorkspace);
            if (messagesManager == null)
            {
                return;
            }

            string message = Path.GetFileName(argFullFileName) + " is used by " + argUserName + " on " + argComputerName + ". You will not be able to save your changes.";
            string msgSource = GlobalVars.Client.GetProductName();
            string documentName = argFullFileName;
            string callBack = "FileName=" + argFullFileName;
            int iIconIndex = DXPConstant.ImageIndexErrorLevels[2];
            messagesManager.AddMessage("[Locked File]", message, msgSource, documentName, "WorkspaceManager:OpenObject", callBack, iIconIndex, false, "", "");
        }

        /// <summary>
        /// With an empty caption, ShowWarning uses "Warning" as the title.
        /// </summary>
        public static void FileOwnershipWarnOwnedByOtherDialog(string argFullFileName, string argComputerName, string argUserName)
        {
            if (!IsMelnotroViewer())
            {
                ShowWarning(Path.GetFileName(argFullFileName) + " is used and locked by " + argUserName + " on " + argComputerName + ".\nYou will not be able to save your changes.", "");
            }
        }

        /// <summary>
        /// Follows the same path as FileOwnershipWarnOwnedByOtherMessage but adds an "[Unlocked
        /// File]" entry using icon ImageIndexErrorLevels[0].
        /// </summary>
        public static void FileOwnershipReportAcquisitionMessage(string argFullFileName, string argComputerName, string argUserName)
        {
            IDXPMessagesManager messagesManager;
            if (IsMelnotroViewer())
            {
                return;
            }

            IDXPWorkSpace currentWorkspace = GlobalVars.DXPWorkSpace;
            if (currentWorkspace == null)
            {
                return;
            }

            messagesManager = IDXPWorkSpaceHelper.DM_MessagesManager(currentWorkspace);
            if (messagesManager == null)
            {
                return;
            }

            string message = Path.GetFileName(argFullFileName) + " is available for " + argUserName + " on " + argComputerName + ". You will be able to save your changes.";
            string msgSource = GlobalVars.Client.GetProductName();
            string documentName = argFullFileName;
            string callBack = "FileName=" + argFullFileName;
            int iIconIndex = DXPConstant.ImageIndexErrorLevels[0];
            messagesManager.AddMessage("[Unlocked File]", message, msgSource, documentName, "WorkspaceManager:OpenObject", callBack, iIconIndex, false, "", "");
        }

        /// <summary>
        /// A lock file counts as dangling when it exists and can be opened for read-write, so no
        /// live owner holds it. A successful open is the only case that returns true, and a
        /// missing file returns false.
        /// </summary>
        public static bool OwnershipFileIsDangling(string argLockFileName)
        {
            if (File.Exists(argLockFileName))
            {
                FileStream fileStream = null;
                try
                {
                    // The default sharing for this constructor is read-only. It therefore fails
                    // while an owner holds the file for read-write, and any such exception is
                    // reported as not dangling.
                    fileStream = new FileStream(argLockFileName, FileMode.Open, FileAccess.ReadWrite);
                    return true;
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.StackTrace);
                    return false;
                }
                finally
                {
                    // The probe stream is closed before returning, so that a following File.Delete
                    // can succeed.
                    fileStream?.Close();
                }
            }

            return false;
        }

        /// <summary>
        /// Deletes the lock file only when OwnershipFileIsDangling finds that no process holds it
        /// open.
        /// </summary>
        public static void FileOwnershipCleanDanglingOwnershipFile(string argDataFileName)
        {
            string lockFileName = GetOwnershipFileName(argDataFileName);
            if (OwnershipFileIsDangling(lockFileName))
            {
                File.Delete(lockFileName);
            }
        }

        /// <summary>
        /// Appends argSlash only when it is not already the last character. For example, "C:\dir"
        /// with '\' gives "C:\dir\", and "" gives "\".
        /// </summary>
        public static string AddSlash(string argStr, char argSlash)
        {
            int num = argStr.Length;
            if (num == 0 || argStr[num - 1] != argSlash)
            {
                return argStr + argSlash;
            }

            return argStr;
        }

        /// <summary>
        /// ShowWarning, ShowInfo and ShowError replace an empty caption with "Warning",
        /// "Information" or "Error" and show an OK-only box with the matching icon.
        /// </summary>
        public static void ShowWarning(string argText, string argCaption = "")
        {
            if (argCaption == "")
            {
                MessageBox.Show(argText, "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                MessageBox.Show(argText, argCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        public static void ShowInfo(string argText, string argCaption = "")
        {
            if (argCaption == "")
            {
                MessageBox.Show(argText, "Information", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else
            {
                MessageBox.Show(argText, argCaption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        public static void ShowError(string argText, string argCaption = "")
        {
            if (argCaption == "")
            {
                MessageBox.Show(argText, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
            {
                MessageBox.Show(argText, argCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        public static void ShowMessage(string argText)
        {
            MessageBox.Show(argText, "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        public static bool ConfirmOKCancel(string argText)
        {
            return MessageBox.Show(argText, "", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK;
        }

        public static bool ConfirmNoYes(string argText)
        {
            return MessageBox.Show(argText, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        /// <summary>
        /// Only Yes returns true, so No and Cancel both give false and cannot be told apart by the
        /// caller.
        /// </summary>
        public static bool ConfirmNoYesCancel(string argText)
        {
            return MessageBox.Show(argText, "", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        public static bool ConfirmNoYesWithCaption(string argCaption, string argText)
        {
            return MessageBox.Show(argText, argCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        /// <summary>
        /// Returns null when the client has no options manager. The reader is requested for
        /// serverName with an empty third argument.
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

        /// <summary>
        /// Returns null when the client has no options manager. Otherwise it returns the writer for
        /// serverName.
        /// </summary>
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
        /// Cache for IsMelnotroViewer. It is filled only once the client API is available, so calls
        /// made before that return false and are not cached.
        /// </summary>
        private static bool isMelnotroUserSet = false;
        private static bool isMelnotroUser = false;

        public static bool IsMelnotroViewer()
        {
            if (!isMelnotroUserSet)
            {
                IClientAPI_Interface clientAPI = IClientHelper.GetClientAPI(GlobalVars.Client);
                if (clientAPI == null)
                {
                    return false;
                }

                isMelnotroUser = clientAPI.IsMelnotroViewer();
                isMelnotroUserSet = true;
            }

            return isMelnotroUser;
        }

        /// <summary>
        /// Prefers the project of an open document at argDocPath. When none is open, it falls back
        /// to a project found by path. It returns null without a workspace.
        /// </summary>
        public static IDXPProject GetProjectOfDocument(string argDocPath)
        {
            IDXPDocument iDXPDocument = null;
            IDXPWorkSpace dXPWorkspace = GlobalVars.DXPWorkSpace;
            if (dXPWorkspace == null)
            {
                return null;
            }

            iDXPDocument = IDXPWorkSpaceHelper.DM_GetDocumentFromPath(dXPWorkspace, argDocPath);
            if (iDXPDocument != null)
            {
                return IDXPDocumentHelper.DM_Project(iDXPDocument);
            }

            return IDXPWorkSpaceHelper.DM_GetProjectFromPath(dXPWorkspace, argDocPath);
        }

        /// <summary>
        /// Returns an empty string when the client API is not available.
        /// </summary>
        public static string SpecialFolderMyDesigns()
        {
            IClientAPI_Interface clientAPI = IClientHelper.GetClientAPI(GlobalVars.Client);
            if (clientAPI == null)
            {
                return "";
            }

            return clientAPI.SpecialFolder_MyDesigns();
        }

        /// <summary>
        /// Targets the client's current view. Both RunCommand overloads use the by-value send
        /// overload, so any parameters the client writes back are discarded.
        /// </summary>
        public static void RunCommand(string argIdString, string argSpecialParameter)
        {
            IServerDocumentView currentView = IClientHelper.GetCurrentView(GlobalVars.Client);
            MessageRouterSendCommandToModule(argIdString, argSpecialParameter, currentView);
        }

        public static void RunCommand(string argIdString, string argSpecialParameter, IServerDocumentView argDocumentView)
        {
            MessageRouterSendCommandToModule(argIdString, argSpecialParameter, argDocumentView);
        }

        public static void MessageRouterSendCommandToModule(string argProcess, string argParameters, IServerDocumentView argDocumentView)
        {
            if (GlobalVars.Client != null)
            {
                var processLauncher = GlobalVars.Client as IProcessLauncher;
                // ref applies to this method's own copy of argParameters, so the caller's string
                // never changes.
                processLauncher.SendMessage(argProcess, ref argParameters, argDocumentView);
            }
        }

        /// <summary>
        /// Matching is done on upper-cased copies, and each match position is applied to the
        /// untouched original text4, so the original casing survives outside the matches. For
        /// example, ("aXbx","x","-",true,true) finds 1 in "AXBX" and gives "a-" + "bx". The next
        /// search finds 1 in "BX" and gives "a-b-". An empty argStr skips the loop and returns
        /// null, because text starts as null.
        /// </summary>
        public static string StringReplace(string argStr, string argOldPattern, string argNewPattern, bool argReplaceAll, bool argIgnoreCase)
        {
            string text = null;
            string text2 = argStr;
            string text3 = argOldPattern;
            if (argIgnoreCase)
            {
                text2 = text2.ToUpper();
                text3 = text3.ToUpper();
            }

            string text4 = argStr;
            while (text2 != "")
            {
                int num = text2.IndexOf(text3);
                if (num < 0)
                {
                    text += text4;
                    break;
                }

                text = text + text4.Substring(0, num) + argNewPattern;
                // text4 and text2 are advanced by the same amount, which keeps the two aligned
                // while ToUpper leaves the length unchanged.
                text4 = text4.Substring(num + text3.Length);
                if (!argReplaceAll)
                {
                    text += text4;
                    break;
                }

                text2 = text2.Substring(num + text3.Length);
            }

            return text;
        }

        /// <summary>
        /// Path.GetTempFileName creates an empty file in the system temp folder and returns its
        /// path.
        /// </summary>
        public static string GetTemporaryFileName()
        {
            return Path.GetTempFileName();
        }

        /// <summary>
        /// The random name is appended without a separator, so argBaseFolder must already end in
        /// one, for example by way of AddSlash. No file is created here.
        /// </summary>
        public static string GetTemporaryFileName(string argBaseFolder)
        {
            return argBaseFolder + Path.GetRandomFileName();
        }

        /// <summary>
        /// Because the prefix has to match at the start, argIndex is 0 on success and -1 otherwise.
        /// An empty prefix also gives true with index 0.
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
        /// While this is false, every status-bar and percent helper that checks it returns at once.
        /// </summary>
        private static bool commandShowStatus = true;

        /// <summary>
        /// Besides ordinary indices, the helpers below send negative codes: -1 default, -3 push, -4
        /// pop, -5 to -7 percent, -8 and -9 complex, -10 and -11 marquee.
        /// </summary>
        public static void StatusBarSetState(int argIndex, string argStr)
        {
            if (!commandShowStatus)
                return;
            IGUIManager guiManager = GlobalVars.GUIManager;
            if (guiManager == null)
            {
                return;
            }

            guiManager.StatusBar_SetState(argIndex, argStr);
        }

        public static string StatusBarGetState(int argIndex)
        {
            if (!commandShowStatus)
                return "";
            IGUIManager guiManager = GlobalVars.GUIManager;
            if (guiManager == null)
            {
                return "";
            }

            return guiManager.StatusBar_GetState(argIndex);
        }

        public static void StatusBarSetStateDefault()
        {

            if (!commandShowStatus)
                return;
            IGUIManager guiManager = GlobalVars.GUIManager;
            if (guiManager == null)
            {
                return;
            }

            guiManager.StatusBar_SetState(-1, "");
        }

        public static void StatusBarPushStatus()
        {
            if (!commandShowStatus)
                return;
            IGUIManager guiManager = GlobalVars.GUIManager;
            if (guiManager == null)
            {
                return;
            }

            guiManager.StatusBar_SetState(-3, "");
        }

        public static void StatusBarPopStatus()
        {
            if (!commandShowStatus)
                return;
            IGUIManager guiManager = GlobalVars.GUIManager;
            if (guiManager == null)
            {
                return;
            }

            guiManager.StatusBar_SetState(-4, "");
        }

        /// <summary>
        /// The top entry is the active progress. CurrentPercentState throws when the list is empty,
        /// so callers check Count first, as PercentActive and MarqueeActive do.
        /// </summary>
        private static List<TPercentState> percentStack = new List<TPercentState>();

        public static TPercentState CurrentPercentState()
        {
            return percentStack[percentStack.Count - 1];
        }

        public static bool PercentActive()
        {
            return percentStack.Count > 0 && !CurrentPercentState().Marquee;
        }

        public static bool MarqueeActive()
        {
            return percentStack.Count > 0 && CurrentPercentState().Marquee;
        }

        /// <summary>
        /// Saves the status bar, shows the initial text with code -5, and pushes a determinate
        /// state with zero progress towards argTotalCount.
        /// </summary>
        public static void PercentInit(string argInitialString, int argTotalCount)
        {
            if (!commandShowStatus)
                return;
            StatusBarPushStatus();
            StatusBarSetState(-5, argInitialString);
            var initPercentState = new TPercentState();
            initPercentState.TotalPercentCount = argTotalCount;
            initPercentState.CurrentPercentCount = 0;
            initPercentState.OldPercent = 0;
            initPercentState.Marquee = false;
            percentStack.Add(initPercentState);
        }

        /// <summary>
        /// Acts only when the top entry is determinate. It sends -6 and restores the saved status
        /// once, then clears every entry, not just the top.
        /// </summary>
        public static void PercentFinish()
        {
            if (!commandShowStatus)
                return;
            if (PercentActive())
            {
                StatusBarSetState(-6, "");
                StatusBarPopStatus();
                percentStack.Clear();
            }
        }

        /// <summary>
        /// Acts only when a determinate state is on top, and then hands off to PercentUpdate.
        /// </summary>
        public static void PercentUpdateByNumber(int argAmountToIncrement)
        {
            if (!commandShowStatus)
                return;
            if (PercentActive())
            {
                TPercentState percentState = CurrentPercentState();
                int iNow = percentState.CurrentPercentCount;
                PercentUpdate();
            }
        }

        /// <summary>
        /// Advances the count by one and sends one -7 tick for each whole percentage point gained.
        /// With a total of 3, the steps reach 33, 66 and 100, sending 33, 33 and 34 ticks, 100 in
        /// all. A total of 0 jumps straight to 100, and counts past the total are clamped and send
        /// no ticks.
        /// </summary>
        public static void PercentUpdate()
        {
            if (!commandShowStatus)
                return;
            if (PercentActive())
            {
                TPercentState currentPercentState = CurrentPercentState();
                currentPercentState.CurrentPercentCount++;

                int newPercent;
                if (currentPercentState.TotalPercentCount == 0)
                {
                    newPercent = 100;
                }
                else
                {
                    // The arithmetic is done in double, so 100 times the count cannot overflow
                    // int, and the cast truncates. For example, 2 of 3 gives 66.
                    newPercent = (int)(100d * currentPercentState.CurrentPercentCount / (1d * currentPercentState.TotalPercentCount));
                }

                if (newPercent > 100)
                {
                    newPercent = 100;
                }

                for (int percent = currentPercentState.OldPercent; percent < newPercent; percent++)
                {
                    StatusBarSetState(-7, "");
                }

                currentPercentState.OldPercent = newPercent;
                // The updated state is written back to the last slot, so the change persists even
                // when CurrentPercentState hands out a copy.
                percentStack[percentStack.Count - 1] = currentPercentState;
            }
        }

        /// <summary>
        /// Unlike PercentInit, this ignores commandShowStatus. It saves the status, shows the text
        /// with -10, and pushes a marquee state whose counts are all zero.
        /// </summary>
        public static void PercentBeginUndeterminedOperation(string argInitialString)
        {
            StatusBarPushStatus();
            StatusBarSetState(-10, argInitialString);
            TPercentState InitMarqueeState = default(TPercentState);
            InitMarqueeState.Marquee = true;
            percentStack.Add(InitMarqueeState);
        }

        /// <summary>
        /// Acts only when the top entry is a marquee state. It sends -11, restores the saved
        /// status, and clears the whole stack.
        /// </summary>
        public static void PercentEndUndeterminedOperation()
        {
            if (MarqueeActive())
            {
                StatusBarSetState(-11, "");
                StatusBarPopStatus();
                percentStack.Clear();
            }
        }

        /// <summary>
        /// PercentBeginComplexOperation and PercentEndComplexOperation only send -8 and -9 and
        /// leave the percent stack alone.
        /// </summary>
        public static void PercentBeginComplexOperation(string argInitialString)
        {
            StatusBarSetState(-8, argInitialString);
        }

        public static void PercentEndComplexOperation()
        {
            StatusBarSetState(-9, "");
        }

        /// <summary>
        /// Returns null when there is no workspace, or when the workspace returns an empty path for
        /// the new document.
        /// </summary>
        public static IServerDocument CreateNewDocumentFromDocumentKind(string argDocumentKind)
        {
            IServerDocument result = null;
            IDXPWorkSpace dXPWorkspace = GlobalVars.DXPWorkSpace;
            if (dXPWorkspace == null)
            {
                return null;
            }

            string path = dXPWorkspace.DM_CreateNewDocument(argDocumentKind);
            if (path != "")
            {
                result = IClientHelper.GetDocumentByPath(GlobalVars.Client, path);
            }

            return result;
        }

        /// <summary>
        /// Splitting on both '|' and '=' gives a flat list of alternating names and values. Every
        /// token is compared, values included, and the first match wins. For example, "A=1|B=2"
        /// with "b" gives tokens [A,1,B,2] and returns "2". A match on the last token returns true
        /// with "". argVal is untouched when false is returned.
        /// </summary>
        public static bool GetParamterValue(string argParams, string argParamName, ref string argVal)
        {
            if (string.IsNullOrEmpty(argParams))
            {
                return false;
            }

            var c = new char[2] { '|', '=' };
            var parms = argParams.Split(c);
            for (int i = 0; i < parms.Length; i++)
            {
                var nameString = parms[i];
                if (nameString.Equals(argParamName, StringComparison.OrdinalIgnoreCase))
                {
                    if (i < (parms.Length - 1))
                    {
                        argVal = parms[i + 1];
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
        /// Always appends and never replaces, so setting a name twice keeps both entries and
        /// GetParamterValue returns the first one. For example, "" with (A,"1") gives "A=1", and
        /// then (B,null) gives "A=1|B=". An empty name leaves result unchanged.
        /// </summary>
        public static void SetParamterValue(ref string result, string argParamName, string argVal)
        {
            if (String.IsNullOrEmpty(argParamName))
            {
                return;
            }

            if (!String.IsNullOrEmpty(result))
            {
                result += "|";
            }

            if (argVal == null)
            {
                argVal = "";
            }

            result += argParamName + "=" + argVal;
            return;
        }

        /// <summary>
        /// Same as the other overload, except that the workspace comes from
        /// IClientHelper.GetDXPWorkspace rather than GlobalVars.DXPWorkSpace. argDocumentKind is
        /// passed on by value and is not changed.
        /// </summary>
        public static IServerDocument CreateNewDocumentFromDocumentKind(ref string argDocumentKind)
        {
            IServerDocument result = null;
            IDXPWorkSpace dXPWorkspace = IClientHelper.GetDXPWorkspace(GlobalVars.Client);
            string path = dXPWorkspace.DM_CreateNewDocument(argDocumentKind);
            if (path != "")
            {
                result = IClientHelper.GetDocumentByPath(GlobalVars.Client, path);
            }

            return result;
        }
    }
}
