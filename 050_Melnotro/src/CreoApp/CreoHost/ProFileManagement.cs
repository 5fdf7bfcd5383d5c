/*
 * Wraps exported functions of the native host library as static .NET members covering the host
 * application's paths and working folder, server and workspace queries, file import and copy into
 * a workspace, and model open and save dialogs, plus a few managed file helpers. Each string
 * getter allocates a 300-character StringBuilder, lets the native function fill it, and returns
 * its text. The server lookups return null instead when the status is not StatusNoError. Dialog
 * methods read their inputs from a DialogParams object and write the chosen path back into it.
 * CreateAssemblyByPath relies on CurrentWorkingFolder: it switches the folder, creates and saves
 * the assembly, then switches back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace CreoApp.CreoHost
{
    public class ProFileManagement
    {
        /// <summary>
        /// Every import below binds with the cdecl convention and CharSet.Unicode, so strings
        /// travel as UTF-16 and each StringBuilder argument is marshalled as a writable
        /// wide-character buffer that the native side fills in place.
        /// </summary>
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "ProFileManagementUtil_ApplExecPathGet")]
        private static extern void ApiApplExecPathGet(StringBuilder buffer, Int32 capacity);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "ProFileManagementUtil_ApplTextPathGet")]
        private static extern void ApiApplTextPathGet(StringBuilder buffer, Int32 capacity);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "ProFileManagementUtil_DirectoryCurrentGet")]
        private static extern void ApiDirectoryCurrentGet(StringBuilder buffer, Int32 capacity);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "ProFileManagementUtil_DirectoryChange")]
        private static extern void ApiDirectoryChange(string newDirectory);

        /// <summary>
        /// The four dialog imports return a status code that the DialogShow methods map through
        /// StatusNoError and StatusUserAbort; the chosen path comes back in selectedFile.
        /// </summary>
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "ProFileManagementUtil_FileMdlnameOpen")]
        private static extern Int32 ApiFileMdlnameOpen(String dialogLabel, String filterString, String defaultPath, String preSelFilename, StringBuilder selectedFile);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "ProFileManagementUtil_FileMdlnameSave")]
        private static extern Int32 ApiFileMdlnameSave(String dialogLabel, String filterString, String defaultPath, String preSelFilename, StringBuilder selectedFile);

        /// <summary>
        /// The type filter arrives as a plain int array together with its element count, which the
        /// callers take from the same FileTypes array.
        /// </summary>
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "ProFileManagementUtil_FileMdlfiletypeOpen")]
        private static extern Int32 ApiFileMdlfiletypeOpen(String dialogLabel, Int32[] fileTypes, Int32 countFileTypes, String defaultPath, String preSelFilename, StringBuilder selectedFile);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "ProFileManagementUtil_FileMdlfiletypeSave")]
        private static extern Int32 ApiFileMdlfiletypeSave(String dialogLabel, Int32[] fileTypes, Int32 countFileTypes, String defaultPath, String preSelFilename, StringBuilder selectedFile);

        /// <summary>
        /// The server-query imports return an int status; the wrappers treat only 0 (StatusNoError)
        /// as success and otherwise do not read the buffer.
        /// </summary>
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "ProWindchillUtils_ServerActiveGet")]
        private static extern Int32 ApiWindchillServerActiveGet(StringBuilder buffer, Int32 capacity);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "ProWindchillUtils_ServerActiveContextGet")]
        private static extern Int32 ApiWindchillServerContextGet(string serverAlias, StringBuilder buffer, Int32 capacity);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "ProWindchillUtils_ServerLocationGet")]
        private static extern Int32 ApiWindchillServerLocationGet(string serverAlias, StringBuilder buffer, Int32 capacity);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "ProWindchillUtils_ModelNameToAliasedURL")]
        private static extern Int32 ApiWindchillModelNameToAliasedURL(string alias, string modelname, StringBuilder buffer, Int32 capacity);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "ProWindchillUtils_ServerAliasedURLToURL")]
        private static extern Int32 ApiWindchillServerAliasedURLToURL(string aliasedUrl, StringBuilder buffer, Int32 capacity);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "ProWindchillUtils_ServerAliasedURLToModelName")]
        private static extern Int32 ApiWindchillServerAliasedURLToModelName(string aliasedUrl, StringBuilder bufferModelName, StringBuilder bufferAlias, Int32 capacity);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "ProWindchillUtils_ServerWorkspaceGet")]
        private static extern Int32 ApiWindchillServerWorkspaceGet(string alias, StringBuilder bufferWorkspace, Int32 capacity);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "ProWindchillUtils_ServerAliasGet")]
        private static extern Int32 ApiWindchillServerAliasGet(string server, string workspace, StringBuilder bufferAlias, Int32 capacity);

        /// <summary>
        /// The collect imports hand back a SAFEARRAY of strings that the marshaller converts to a
        /// managed string[]; the wrappers allow for it being null.
        /// </summary>
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "ProWindchillUtils_ServersCollect")]
        private static extern void ApiWindchillServersCollect([MarshalAs(UnmanagedType.SafeArray)] out string[] array);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "ProWindchillUtils_ContextsCollect")]
        private static extern void ApiWindchillContextsCollect(string serverAlias, [MarshalAs(UnmanagedType.SafeArray)] out string[] array);

        /// <summary>
        /// Names and contexts come back as two separate arrays that the wrapper pairs by index.
        /// </summary>
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "ProWindchillUtils_WorkspacesCollect")]
        private static extern void ApiWindchillWorkspacesCollect(string serverAlias, [MarshalAs(UnmanagedType.SafeArray)] out string[] worspaceNames, [MarshalAs(UnmanagedType.SafeArray)] out string[] worspaceContexts);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "ProWindchillUtils_CurrentWorkspaceFileImport")]
        private static extern int ApiWindchillCurrentWorkspaceFileImport(int depCriterion, string filePath);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "ProWindchillUtils_FileCopyToWS")]
        private static extern int ApiWindchillFileCopyToWS(string sourceFile, string targetWorkspace, string primaryContent);

        /// <summary>
        /// Carries inputs into a dialog call and its result back out; the same instance is read and
        /// then written by any of the four DialogShow methods.
        /// </summary>
        public class DialogParams
        {
            public string DialogLabel { get; set; }

            public string FilterString { get; set; }

            /// <summary>
            /// Used only by the two file-type dialogs, where each value is cast to int; the
            /// model-name dialogs use FilterString instead and ignore this.
            /// </summary>
            public ProModel.MdlfileType[] FileTypes { get; set; }

            public string DefaultPath { get; set; }

            public string PreSelFilename { get; set; }
            
            /// <summary>
            /// Output only: set to the chosen path when the dialog returns Ok and to null for
            /// Cancel or Error, replacing any earlier value.
            /// </summary>
            public string SelectedFile { get; set; }
        }

        public class WindchillWorkspace
        {
            public string Name { get; set; }
            public string Context { get; set; }
        }
        
        /// <summary>
        /// Managed result of a dialog: native status 0 becomes Ok, StatusUserAbort becomes Cancel
        /// and any other status becomes Error.
        /// </summary>
        public enum DialogResult
        {
            Ok = 0,
            Cancel = 1,
            Error = 2
        }
        
        /// <summary>
        /// The value is cast to int and passed unchanged to the native workspace import, so these
        /// numbers have to stay as they are.
        /// </summary>
        public enum WindchillImportDepth
        {
            ALL = 0,
            REQUIRED = 1,
            NONE = 2
        }

        /// <summary>
        /// Native status meaning success; every status-returning wrapper compares against it.
        /// </summary>
        private const Int32 StatusNoError = 0;
        /// <summary>
        /// Native status that the dialog wrappers treat as the user cancelling the dialog.
        /// </summary>
        private const Int32 StatusUserAbort = -3;

        public static string ApplicationExecPath
        {
            get
            {
                // A 300-character buffer for the native call to write into; the getters, lookups
                // and dialogs in this class all use this size.
                var sb = new StringBuilder(300);
                ApiApplExecPathGet(sb, sb.Capacity);
                    
                return sb.ToString();
            }
        }
        
        public static string ApplicationTextPath
        {
            get
            {
                var sb = new StringBuilder(300);
                ApiApplTextPathGet(sb, sb.Capacity);
                    
                return sb.ToString();
            }
        }
        
        public static string CurrentWorkingFolder
        {
            get
            {
                var sb = new StringBuilder(300);
                ApiDirectoryCurrentGet(sb, sb.Capacity);
                    
                return sb.ToString();
            }
            // Assigning passes the path straight to the native directory change; the getter reads
            // it back through a separate native call.
            set => ApiDirectoryChange(value);
        }
        
        public static string ActiveWindchillServer
        {
            get
            {
                var sb = new StringBuilder(300);

                // Null rather than an empty string signals that the native lookup failed, so
                // callers can tell the two apart.
                if(ApiWindchillServerActiveGet(sb, sb.Capacity) != StatusNoError)
                    return null;

                return sb.ToString();
            }
        }

        public static string WindchillServerActiveContext(string serverAlias)
        {
            var sb = new StringBuilder(300);
                
            // The literal 300 matches the buffer capacity set just above; the remaining lookups
            // follow the same pattern and return null on any non-zero status.
            if(ApiWindchillServerContextGet(serverAlias, sb, 300) != StatusNoError)
                return null;

            return sb.ToString();
        }
        
        public static string WindchillServerLocation(string serverAlias)
        {
            var sb = new StringBuilder(300);
                
            if(ApiWindchillServerLocationGet(serverAlias, sb, 300) != StatusNoError)
                return null;

            return sb.ToString();
        }
        
        public static string WindchillModelNameToAliasedURL(string alias, string modelName)
        {
            var sb = new StringBuilder(300);
                
            if(ApiWindchillModelNameToAliasedURL(alias, modelName, sb, 300) != StatusNoError)
                return null;

            return sb.ToString();
        }
        
        public static string WindchillServerAliasedURLToURL(string aliasedUrl)
        {
            var sb = new StringBuilder(300);
                
            if(ApiWindchillServerAliasedURLToURL(aliasedUrl, sb, 300) != StatusNoError)
                return null;

            return sb.ToString();
        }
        
        public static void WindchillServerAliasedURLToModelName(string aliasedUrl, out string modelName, out string alias)
        {
            // Both buffers share the single capacity argument of 300; the first receives the model
            // name and the second the alias.
            var serverNameSb = new StringBuilder(300);
            var sb = new StringBuilder(300);
                
            ApiWindchillServerAliasedURLToModelName(aliasedUrl, serverNameSb, sb, 300);

            modelName = serverNameSb.ToString();
            alias = sb.ToString();
        }
        
        public static string WindchillServerWorkspaceGet(string server)
        {
            var sb = new StringBuilder(300);
                
            if(ApiWindchillServerWorkspaceGet(server, sb, 300) != StatusNoError)
                return null;

            return sb.ToString();
        }
        
        public static string WindchillAliasGet(string server, string workspace)
        {
            var sb = new StringBuilder(300);
                
            if(ApiWindchillServerAliasGet(server, workspace, sb, 300) != StatusNoError)
                return null;

            return sb.ToString();
        }

        public static IEnumerable<string> WindchillServersCollect()
        {
            // A null array from the native side becomes an empty sequence, so callers can
            // enumerate the result without a null check.
            ApiWindchillServersCollect(out string[] result);

            return result ?? Enumerable.Empty<string>();
        }
        
        public static IEnumerable<string> WindchillContextsCollect(string serverAlias)
        {
            ApiWindchillContextsCollect(serverAlias, out string[] result);

            return result ?? Enumerable.Empty<string>();
        }
        
        public static IEnumerable<WindchillWorkspace> WindchillWorkspacesCollect(string serverAlias)
        {
            ApiWindchillWorkspacesCollect(serverAlias, out string[] workspaceNames, out string[] workspaceContexts);

            // The two arrays are paired only when both are non-empty and of equal length; for
            // example, two names with one context yield an empty sequence instead of a partial
            // list.
            if (workspaceNames == null || workspaceContexts == null || workspaceNames.Length == 0 ||
                   workspaceContexts.Length == 0 || workspaceNames.Length != workspaceContexts.Length)
                return Enumerable.Empty<WindchillWorkspace>();

            var workspaces = new List<WindchillWorkspace>();

            for (var i = 0; i < workspaceNames.Length; i++)
            {
                // Index i of each array describes the same workspace.
                workspaces.Add(new WindchillWorkspace { Name = workspaceNames[i], Context = workspaceContexts[i] });
            }

            return workspaces;
        }
        
        public static bool IsAssemblyExistOnWHServer(string assemblyName, string serverAlias)
        {
            // The assembly name gets the .asm extension before lookup, so "Gear" becomes
            // "Gear.asm". Any non-empty aliased URL counts as present, while a failed lookup
            // yields null and so false.
            var modelName = $"{assemblyName}.asm";
            var url = WindchillModelNameToAliasedURL(serverAlias, modelName);

            return !string.IsNullOrEmpty(url);
        }
        
        public static int WindchillCurrentWSFileImport(WindchillImportDepth depthCriterion, string filePath)
        {
            // The enum is passed as its integer value, and the native status is returned to the
            // caller unchanged.
            return ApiWindchillCurrentWorkspaceFileImport((int) depthCriterion, filePath);
        }
        
        public static int WindchillFileCopyToWS(string sourceFile, string targetWorkspace, string primaryContent)
        {
            return ApiWindchillFileCopyToWS(sourceFile, targetWorkspace, primaryContent);
        }

        public static DialogResult OpenModelNameDialogShow(DialogParams dlgParams)
        {
            // Receives the chosen path; its text is only read back when the status is
            // StatusNoError.
            var selectedFile = new StringBuilder(300);

            var result = ApiFileMdlnameOpen(
                dlgParams.DialogLabel,
                dlgParams.FilterString,
                dlgParams.DefaultPath,
                dlgParams.PreSelFilename,
                selectedFile);

            // SelectedFile is written before the status is mapped, so a cancelled or failed dialog
            // clears any path left from a previous call.
            dlgParams.SelectedFile = result == StatusNoError ? selectedFile.ToString() : null;

            switch (result)
            {
                case StatusUserAbort:
                    return DialogResult.Cancel;

                case StatusNoError:
                    return DialogResult.Ok;

                default:
                    return DialogResult.Error;
            };
        }

        public static DialogResult OpenModelFileTypeDialogShow(DialogParams dlgParams)
        {
            // The enum array is converted to ints for marshalling. A null FileTypes becomes a null
            // array with a count of 0; otherwise the count equals FileTypes.Length.
            var types = dlgParams.FileTypes != null ? dlgParams.FileTypes.Select(t => (int)t ).ToArray() : null;

            var selectedFile = new StringBuilder(300);

            var result = ApiFileMdlfiletypeOpen(
                dlgParams.DialogLabel,
                types,
                dlgParams.FileTypes != null ? dlgParams.FileTypes.Length : 0,
                dlgParams.DefaultPath,
                dlgParams.PreSelFilename,
                selectedFile);

            // As in the model-name dialogs, the path is kept only on success.
            dlgParams.SelectedFile = result == StatusNoError ? selectedFile.ToString() : null;

            switch (result)
            {
                case StatusUserAbort:
                    return DialogResult.Cancel;

                case StatusNoError:
                    return DialogResult.Ok;

                default:
                    return DialogResult.Error;
            };
        }

        public static DialogResult SaveModelNameDialogShow(DialogParams dlgParams)
        {
            var selectedFile = new StringBuilder(300);

            // Same contract as OpenModelNameDialogShow, but calls the native save dialog.
            var result = ApiFileMdlnameSave(
                dlgParams.DialogLabel,
                dlgParams.FilterString,
                dlgParams.DefaultPath,
                dlgParams.PreSelFilename,
                selectedFile);

            dlgParams.SelectedFile = result == StatusNoError ? selectedFile.ToString() : null;

            switch (result)
            {
                case StatusUserAbort:
                    return DialogResult.Cancel;

                case StatusNoError:
                    return DialogResult.Ok;

                default:
                    return DialogResult.Error;
            }
        }

        public static DialogResult SaveModelFileTypeDialogShow(DialogParams dlgParams)
        {
            // Same file-type conversion and status mapping as OpenModelFileTypeDialogShow, but
            // calls the native save dialog.
            var types = dlgParams.FileTypes != null ? dlgParams.FileTypes.Select(t => (int)t ).ToArray() : null;

            var selectedFile = new StringBuilder(300);

            var result = ApiFileMdlfiletypeSave(
                dlgParams.DialogLabel,
                types,
                dlgParams.FileTypes != null ? dlgParams.FileTypes.Length : 0,
                dlgParams.DefaultPath,
                dlgParams.PreSelFilename,
                selectedFile);

            dlgParams.SelectedFile = result == StatusNoError ? selectedFile.ToString() : null;

            switch (result)
            {
                case StatusUserAbort:
                    return DialogResult.Cancel;

                case StatusNoError:
                    return DialogResult.Ok;

                default:
                    return DialogResult.Error;
            };
        }

        /// <summary>
        /// Удаляет номер версии из имени файла, если он есть. Например, "D:/Creo/Item/MyModel.prt.3" превратится в "MyModel.prt"
        /// </summary>
        /// <param name="filename">Имя файла с версией</param>
        /// <returns>Имя файла без версии</returns>
        public static string CutFileVersion(string filename)
        {
            // Worked example: for "D:/Work/MyModel.prt.3" the extension is ".3", "3" parses as an
            // int, and the result is "MyModel.prt" without the directory. For
            // "D:/Work/MyModel.prt" the extension ".prt" does not parse, so the input comes back
            // unchanged with its directory.
            var extension = System.IO.Path.GetExtension(filename);

            // A null name or one without an extension is returned as given.
            if (string.IsNullOrEmpty(extension))
                return filename;

            // Substring(1) drops the leading dot, and anything int.TryParse accepts counts as a
            // version, so the last dotted part is removed only when it is numeric.
            if (int.TryParse(extension.Substring(1), out _))
                return System.IO.Path.GetFileNameWithoutExtension(filename);

            return filename;
        }

        /// <summary>
        /// Проверяет наличие файла с переданным именем в переданной папке
        /// </summary>
        public static bool IsAssemblyFileExist(string assemblyName, string folder)
        {
            // A null or empty folder falls back to the working folder reported by the native side.
            var searchFolder = !string.IsNullOrEmpty(folder) ? folder : CurrentWorkingFolder;

            // Only files directly in the folder whose names contain ".asm." are examined;
            // subfolders are not searched.
            foreach (var fileFullName in System.IO.Directory.EnumerateFiles(searchFolder, "*.asm.*", System.IO.SearchOption.TopDirectoryOnly))
            {
                // Only the last extension is stripped, so "gear.asm.2" yields "gear.asm".
                // assemblyName therefore matches only when it includes the .asm part, and case is
                // ignored.
                var fileName = System.IO.Path.GetFileNameWithoutExtension(fileFullName);

                if (fileName.Equals(assemblyName, System.StringComparison.OrdinalIgnoreCase))
                    return true;
            }

            return false;
        }
        
        /// <summary>
        /// Создает сборку по указанному пути к файлу на диске.
        /// </summary>
        public static ProAssembly CreateAssemblyByPath(string fullFilename)
        {
            // For "C:/Work/gear.asm" the directory is "C:/Work" and the model name is "gear".
            var newDirectory = System.IO.Path.GetDirectoryName(fullFilename);
            var modelName = System.IO.Path.GetFileNameWithoutExtension(System.IO.Path.GetFileName(fullFilename));

            // The previous working folder is kept so it can be restored on both the failure and
            // the success path.
            var oldDirectory = CurrentWorkingFolder;
            CurrentWorkingFolder = newDirectory;

            ProAssembly proAssembly = CreoHostingService.NewAssembly(modelName);

            if (proAssembly == null)
            {
                // Creation returned null, so the folder is switched back and null is returned
                // without saving.
                CurrentWorkingFolder = oldDirectory;
                return null;
            }

            // Save runs before the folder is restored, so both creation and saving happen with the
            // target directory current.
            proAssembly.Save();

            CurrentWorkingFolder = oldDirectory;

            return proAssembly;
        }
    }
}
