/*
 * Resolves colon-separated Teamcenter folder paths to NX folder tags and creates missing folders,
 * walking down from the root folder one name at a time through the UF Ugmgr API. It also builds
 * "@DB/<part number>/<revision>" paths for components found in those folders. Three static
 * dictionaries act as process-wide caches that are only emptied by ClearPathCache.
 * FillComponentsCache can preload part paths so later FindPartInFolderAndReturnDbPath calls skip
 * the folder scan. SelectFolder joins prompting, lookup, emptiness check and creation. Two file
 * helpers pick a temporary log name and read the cloned part path back out of that log.
 */
using NXOpen.UF;
using NXOpen;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using NXOpenUI;

namespace Melnotro.Designer.Mcad.NXAddIn.Tools
{
    static class TeamCenterFileExtensions
    {
        /// <summary>
        /// Folder names in a path are joined by this character, e.g. ":Newstuff:Parts" names folder
        /// Parts inside Newstuff below the root.
        /// </summary>
        public const char PathSeparator = ':';
        public const string DBPrfix = "@DB/";
        /// <summary>
        /// Revision that GetPartRevision returns when a part has no revisions or its last revision
        /// tag is Tag.Null.
        /// </summary>
        private const string DefaultRevision = "A";

        /// <summary>
        /// Keyed by the path after RemoveUserFromPath; only FindFolderTagByPath fills it, and only
        /// with non-null tags for complete paths.
        /// </summary>
        private static Dictionary<string, NXOpen.Tag> folderPathToTag = new Dictionary<string, NXOpen.Tag>();
        /// <summary>
        /// Keyed by folder path + "/" + part name, holding the database path; the first value
        /// stored for a key is kept and later ones are dropped.
        /// </summary>
        private static Dictionary<string, string> partWithFolderPathToDbPath = new Dictionary<string, string>();
        private static Dictionary<string, string> partFullPathToFolderPath = new Dictionary<string, string>();
        /// <summary>
        /// Matched case-insensitively and skipped only among the direct children of the root folder
        /// in GetPartFolderPath.
        /// </summary>
        private static string[] standardFoldersToIgnore = new string[] { "Mailbox", "NX Templates" };

        public static string TeamCenterPartsRootFolderName => "Newstuff";
        public static string TeamCenterRootFolderName => "Home";
        /// <summary>
        /// Evaluates to ":Newstuff".
        /// </summary>
        public static string DefaultProjectsFolder => PathSeparator + TeamCenterPartsRootFolderName;

        /// <summary>
        /// Cached tags and part paths are returned without being checked again, so this must be
        /// called after folders or parts change, or lookups keep returning the old entries.
        /// </summary>
        public static void ClearPathCache()
        {
            MechatronicAddIn.ErrorHandlingService.Logger.Debug("Clearing cache with paths");
            folderPathToTag.Clear();
            partWithFolderPathToDbPath.Clear();
            partFullPathToFolderPath.Clear();
        }

        public static Tag FindFolderTagByPath(string folderPath)
        {
            try
            {
                // A path not starting with ":" loses its first segment here, so
                // "user:Newstuff:Parts" and ":Newstuff:Parts" share one cache key.
                string pathWithoutUser = RemoveUserFromPath(folderPath);
                if (string.IsNullOrEmpty(pathWithoutUser))
                    return Tag.Null;

                if (folderPathToTag.TryGetValue(pathWithoutUser, out var result) && result != Tag.Null)
                    return result;

                // ":Newstuff:Parts" splits into ["Newstuff", "Parts"], and each element is
                // searched for inside the folder found for the previous one.
                string[] splitFolderNames = pathWithoutUser.TrimStart(PathSeparator).Split(PathSeparator);
                int folderNamesCount = splitFolderNames?.Length ?? 0;
                if (folderNamesCount == 0)
                    return Tag.Null;

                var ufSession = UFSession.GetUFSession();
                Tag rootFolderTag = Tag.Null;
                ufSession.Ugmgr.AskRootFolder(ref rootFolderTag);
                var currentFolderTag = rootFolderTag;
                for (int i = 0; i < folderNamesCount; i++)
                {
                    // The walk already starts at the root, so a leading "Home" is skipped rather
                    // than looked up as a child folder.
                    if (i == 0 && splitFolderNames[i].Equals(TeamCenterRootFolderName, StringComparison.OrdinalIgnoreCase))
                        continue;

                    // Only direct children are scanned, and the first folder whose name matches
                    // case-insensitively is taken.
                    ufSession.Ugmgr.ListFolderContents(currentFolderTag, out var tagsCount, out var tags);
                    Tag subfolderTag = Tag.Null;
                    foreach (Tag tag in tags)
                    {
                        UFUgmgr.ObjectType objectType = default;
                        ufSession.Ugmgr.AskObjectType(tag, ref objectType);
                        if (objectType == UFUgmgr.ObjectType.Folder)
                        {
                            ufSession.Ugmgr.AskFolderName(tag, out string currentFolderName);
                            if (currentFolderName.Equals(splitFolderNames[i], StringComparison.OrdinalIgnoreCase))
                            {
                                subfolderTag = tag;
                                break;
                            }
                        }
                    }

                    // A missing level ends the search with Tag.Null, and nothing is cached, so the
                    // next call walks Teamcenter again.
                    if (subfolderTag == Tag.Null)
                        return Tag.Null;

                    // Only the full path is cached; intermediate folders found on the way are not
                    // stored.
                    if (i == folderNamesCount - 1)
                    {
                        // last iteration
                        folderPathToTag.Add(pathWithoutUser, subfolderTag);
                        return subfolderTag;
                    }
                    currentFolderTag = subfolderTag;
                }
                // Reached when the single element was skipped as "Home", so ":Home" on its own
                // resolves to Tag.Null.
                return Tag.Null;
            }
            catch (NXOpen.NXException nxException)
            {
                // NX errors are logged and reported as Tag.Null, the same result as a folder that
                // does not exist.
                MechatronicAddIn.ErrorHandlingService.Logger.Error($"Can't find folder tag by path '{folderPath}'. Message: {nxException.Message}; ErrorCode: {nxException.ErrorCode}");
                return Tag.Null;
            }
        }

        /// <summary>
        /// Paths starting with ":" come back trimmed but otherwise unchanged; for others the first
        /// segment is cut and its colon kept, e.g. "user:Projects:A" gives ":Projects:A", and a
        /// path with no colon at all gives an empty string.
        /// </summary>
        public static string RemoveUserFromPath(string path)
        {
            if (string.IsNullOrEmpty(path))
                return null;

            var trimmedPath = path.Trim();
            if (path.First() == PathSeparator)
                return trimmedPath;

            string[] splitFolderNames = trimmedPath.TrimStart(PathSeparator).Split(PathSeparator);
            if ((splitFolderNames?.Length ?? 0) == 0)
                return null;

            string firstPathElement = splitFolderNames.First();
            return trimmedPath.Substring(firstPathElement.Length);
        }

        /// <summary>
        /// True only when the folder lists no objects; on an NX error it returns false, so callers
        /// treat the folder as not empty.
        /// </summary>
        public static bool IsFolderEmpty(Tag tag)
        {
            try
            {
                var ufSession = UFSession.GetUFSession();
                ufSession.Ugmgr.ListFolderContents(tag, out var tagsCount, out var tags);
                return tags.Length == 0;
            }
            catch (NXOpen.NXException nxException)
            {
                MechatronicAddIn.ErrorHandlingService.Logger.Error($"Failed to check if folder with tag is empty. Message: {nxException.Message}; ErrorCode: {nxException.ErrorCode}");
                return false;
            }
        }

        /// <summary>
        /// ":Newstuff:Parts" and "Bolt" give ":Newstuff:Parts/Bolt"; the folder path is used
        /// exactly as passed, so "user:X" and ":X" produce different keys.
        /// </summary>
        private static string GetFolderPathToDbPathKey(string folderPath, string partName)
        {
            return folderPath + "/" + partName;
        }

        /// <summary>
        /// Any empty argument means nothing is stored; an existing key keeps its first value.
        /// </summary>
        public static void StorePartAndFolderToDbPath(string folderPath, string partName, string partPath)
        {
            if (string.IsNullOrEmpty(folderPath) || string.IsNullOrEmpty(partName) || string.IsNullOrEmpty(partPath))
                return;

            string folderPathKey = GetFolderPathToDbPathKey(folderPath, partName);
            if (!partWithFolderPathToDbPath.ContainsKey(folderPathKey))
                partWithFolderPathToDbPath.Add(folderPathKey, partPath);
        }

        /// <summary>
        /// Returns null on a cache miss or an empty stored value, which callers take as a signal to
        /// query Teamcenter.
        /// </summary>
        public static string RestorePartAndFolderToDbPath(string folderPath, string partName)
        {
            if (string.IsNullOrEmpty(folderPath) || string.IsNullOrEmpty(partName))
                return null;

            string folderPathKey = GetFolderPathToDbPathKey(folderPath, partName);
            if (partWithFolderPathToDbPath.TryGetValue(folderPathKey, out var result) && !string.IsNullOrEmpty(result))
                return result;

            return null;
        }

        public static string FindPartByPartIdentifierAndReturnDbPath(this string partIdentifier)
        {
            if (string.IsNullOrEmpty(partIdentifier))
                return null;

            var ufSession = UFSession.GetUFSession();
            Tag partTag = Tag.Null;
            ufSession.Ugmgr.AskPartTag(partIdentifier, ref partTag);
            if (partTag == Tag.Null)
                return null;

            return DBPrfix + partIdentifier + "/" + GetPartRevision(partTag);
        }

        /// <summary>
        /// Only components directly inside the folder are examined, not those in subfolders; a
        /// found path is cached under the same folder string for later calls.
        /// </summary>
        public static string FindPartInFolderAndReturnDbPath(this string folderPath, string partName)
        {
            if (string.IsNullOrEmpty(folderPath) || string.IsNullOrEmpty(partName))
                return null;

            // cached value
            string storedPath = RestorePartAndFolderToDbPath(folderPath, partName);
            if (!string.IsNullOrEmpty(storedPath))
                return storedPath;

            try
            {
                Tag folderTag = FindFolderTagByPath(folderPath);
                if (folderTag == Tag.Null || string.IsNullOrEmpty(partName))
                    return null;

                var ufSession = UFSession.GetUFSession();
                ufSession.Ugmgr.ListFolderContents(folderTag, out var tagsCount, out var tags);

                foreach (Tag tag in tags)
                {
                    UFUgmgr.ObjectType objectType = default;
                    ufSession.Ugmgr.AskObjectType(tag, ref objectType);
                    if (objectType == UFUgmgr.ObjectType.Component)
                    {
                        string currentPartName = null;
                        string desc = null;
                        ufSession.Ugmgr.AskPartNameDesc(tag, ref currentPartName, ref desc);
                        // Part names are compared case-sensitively, unlike folder names, which are
                        // matched ignoring case.
                        if (currentPartName?.Equals(partName) == true)
                        {
                            ufSession.Ugmgr.AskPartNumber(tag, out string partNumber);
                            // A matching component without a part number ends the search with null
                            // and nothing is cached.
                            if (string.IsNullOrEmpty(partNumber))
                                return null;

                            string result = DBPrfix + partNumber + "/" + GetPartRevision(tag);
                            StorePartAndFolderToDbPath(folderPath, currentPartName, result);
                            return result;
                        }
                    }
                }
                return null;
            }
            catch (NXOpen.NXException nxException)
            {
                MechatronicAddIn.ErrorHandlingService.Logger.Error($"Failed to find part '{partName}' in folder '{folderPath}'. Message: {nxException.Message}; ErrorCode: {nxException.ErrorCode}");
                return null;
            }
        }

        /// <summary>
        /// Takes the last tag in the revision list as the current revision; an empty list or a null
        /// last tag gives "A", while an empty revision id leaves the result empty, so the built
        /// path ends with "/".
        /// </summary>
        private static string GetPartRevision(Tag partTag)
        {
            var ufSession = UFSession.GetUFSession();
            string revision = "";
            ufSession.Ugmgr.ListPartRevisions(partTag, out var revisionsCount, out var revisions);
            if (revisionsCount > 0)
            {
                Tag lastRevision = revisions[revisionsCount - 1];
                if (lastRevision != Tag.Null)
                {
                    ufSession.Ugmgr.AskPartRevisionId(lastRevision, out string id);
                    if (!string.IsNullOrEmpty(id))
                        revision = id;
                }
                else
                    revision = DefaultRevision;
            }
            else
                revision = DefaultRevision;

            return revision;
        }

        /// <summary>
        /// Stores a database path for each named, numbered component directly in the folder, keyed
        /// by componentsFolder exactly as given, so later lookups must pass the same string to hit
        /// the cache; entries stored before an NX error stay cached.
        /// </summary>
        public static void FillComponentsCache(string componentsFolder)
        {
            if (string.IsNullOrEmpty(componentsFolder))
                return;
            try
            {
                var ufSession = UFSession.GetUFSession();
                Tag folderTag = FindFolderTagByPath(componentsFolder);
                if (folderTag == Tag.Null)
                    return;

                ufSession.Ugmgr.ListFolderContents(folderTag, out var tagsCount, out var tags);
                foreach (Tag tag in tags)
                {
                    UFUgmgr.ObjectType objectType = default;
                    ufSession.Ugmgr.AskObjectType(tag, ref objectType);
                    if (objectType == UFUgmgr.ObjectType.Component)
                    {
                        string name = null;
                        string desc = null;
                        ufSession.Ugmgr.AskPartNameDesc(tag, ref name, ref desc);
                        ufSession.Ugmgr.AskPartNumber(tag, out string partNumber);
                        if (!string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(partNumber))
                        {
                            string partPath = DBPrfix + partNumber + "/" + GetPartRevision(tag);
                            StorePartAndFolderToDbPath(componentsFolder, name, partPath);
                        }
                    }
                }
            }
            catch (NXOpen.NXException nxException)
            {
                MechatronicAddIn.ErrorHandlingService.Logger.Error($"Failed to fill components cache in folder '{componentsFolder}'. Message: {nxException.Message}; ErrorCode: {nxException.ErrorCode}");
            }
        }

        /// <summary>
        /// Searches the whole folder tree from the root for the folder holding the part and returns
        /// its colon path, or null if the part is not found.
        /// </summary>
        public static string GetPartFolderPath(this string partPath)
        {
            var ufSession = UFSession.GetUFSession();
            Tag rootFolderTag = Tag.Null;
            ufSession.Ugmgr.AskRootFolder(ref rootFolderTag);
            return GetPartFolderPath(rootFolderTag, partPath);
        }

        /// <summary>
        /// Depth-first search in listing order, so the first match wins and a subfolder listed
        /// before a component is searched first. Example: root "Home" holding Newstuff holding
        /// Parts with part 123 returns ":Parts" from Parts, ":Newstuff:Parts" from Newstuff, and
        /// unchanged from Home.
        /// </summary>
        private static string GetPartFolderPath(Tag startFolderTag, string partId)
        {
            if (startFolderTag == Tag.Null || string.IsNullOrEmpty(partId))
                return null;

            var ufSession = UFSession.GetUFSession();

            ufSession.Ugmgr.AskFolderName(startFolderTag, out string currentFolderName);
            if (string.IsNullOrEmpty(currentFolderName))
                return null;

            Tag rootFolderTag = Tag.Null;
            ufSession.Ugmgr.AskRootFolder(ref rootFolderTag);
            // The root is looked up on every recursive call, because the ignore list applies only
            // at the root level.
            bool isRootFolder = rootFolderTag == startFolderTag;

            ufSession.Ugmgr.ListFolderContents(startFolderTag, out var tagsCount, out var tags);

            foreach (var tag in tags)
            {
                UFUgmgr.ObjectType objectType = default;
                ufSession.Ugmgr.AskObjectType(tag, ref objectType);
                if (objectType == UFUgmgr.ObjectType.Folder)
                {
                    ufSession.Ugmgr.AskFolderName(tag, out string folderName);
                    bool ignoreFolder = isRootFolder && (string.IsNullOrEmpty(folderName) || standardFoldersToIgnore.Any(f => f.Equals(folderName, StringComparison.OrdinalIgnoreCase)));
                    if (!ignoreFolder)
                    {
                        string pathFromSubfolder = GetPartFolderPath(tag, partId);
                        if (!string.IsNullOrEmpty(pathFromSubfolder))
                        {
                            // Any folder named "Home" at any depth contributes no segment to the
                            // returned path, not only the root.
                            if (currentFolderName.Equals(TeamCenterRootFolderName, StringComparison.OrdinalIgnoreCase))
                                return pathFromSubfolder; // skip root folder name
                            else
                                return PathSeparator + currentFolderName + pathFromSubfolder;
                        }
                    }
                }
                else if (objectType == UFUgmgr.ObjectType.Component)
                {
                    ufSession.Ugmgr.AskPartNumber(tag, out string partNumber);
                    // A part matches when its number followed by "/" starts partId, so "123/A"
                    // matches part 123 but not part 12.
                    if (!string.IsNullOrEmpty(partNumber) && partId.StartsWith(partNumber + "/"))
                        return PathSeparator + currentFolderName;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the first direct child folder whose name matches ignoring case, or Tag.Null;
        /// CreateFolder calls it both before and after creating a folder.
        /// </summary>
        private static Tag FindSubfolderInFolder(Tag folder, string subFolderName)
        {
            var ufSession = UFSession.GetUFSession();

            ufSession.Ugmgr.ListFolderContents(folder, out var tagsCount, out var tags);
            foreach (var tag in tags)
            {
                UFUgmgr.ObjectType objectType = default;
                ufSession.Ugmgr.AskObjectType(tag, ref objectType);
                if (objectType == UFUgmgr.ObjectType.Folder)
                {
                    ufSession.Ugmgr.AskFolderName(tag, out string folderName);
                    if (folderName.Equals(subFolderName, StringComparison.OrdinalIgnoreCase))
                        return tag;
                }
            }
            return Tag.Null;
        }

        /// <summary>
        /// "Home:Newstuff" becomes ":Newstuff"; any other form is passed through unchanged.
        /// </summary>
        public static void SetDefaultFolder(string folder)
        {
            string normalizedFolder = folder;
            if (normalizedFolder.StartsWith(TeamCenterRootFolderName + PathSeparator, StringComparison.OrdinalIgnoreCase))
            {
                // tc throws an error if it sees "Home:" at the beginning of the default folder
                normalizedFolder = normalizedFolder.Substring(TeamCenterRootFolderName.Length);
            }

            Session.GetSession().PdmSession.SetDefaultFolder(normalizedFolder);
        }

        public static bool CreateFolder(string folderPath)
        {
            string pathWithoutUser = RemoveUserFromPath(folderPath);
            // After the user segment is removed, only paths beginning with ":" or "Home:" are
            // accepted; anything else, such as an empty result, returns false.
            if (string.IsNullOrEmpty(pathWithoutUser) || (pathWithoutUser.First() != PathSeparator && !pathWithoutUser.StartsWith(TeamCenterRootFolderName + PathSeparator, StringComparison.OrdinalIgnoreCase)))
                return false;

            string[] splitFolderNames = pathWithoutUser.TrimStart(PathSeparator).Split(PathSeparator);
            int folderNamesCount = splitFolderNames?.Length ?? 0;
            if (folderNamesCount == 0)
                return false;

            var pdmSession = Session.GetSession().PdmSession;
            var ufSession = UFSession.GetUFSession();

            try
            {
                Tag rootFolderTag = Tag.Null;
                ufSession.Ugmgr.AskRootFolder(ref rootFolderTag);
                var currentFolderTag = rootFolderTag;
                // Holds the parent path given to PdmSession.CreateFolder: empty for children of
                // the root, then ":Newstuff", ":Newstuff:Parts" and so on.
                string currentPath = "";
                for (int i = 0; i < folderNamesCount; i++)
                {
                    string subfolderName = splitFolderNames[i];
                    if (i == 0 && subfolderName.Equals(TeamCenterRootFolderName, StringComparison.OrdinalIgnoreCase))
                        continue;

                    var subfolderTag = FindSubfolderInFolder(currentFolderTag, subfolderName);
                    if (subfolderTag == Tag.Null)
                    {
                        try
                        {
                            // Folders created at earlier levels stay in place if a later level
                            // fails.
                            pdmSession.CreateFolder(subfolderName, currentPath);
                        }
                        catch (Exception exc)
                        {
                            MechatronicAddIn.ErrorHandlingService.Logger.Error(exc, "Cannot create folder: " + folderPath);
                            return false;
                        }

                        // The new folder is looked up again to get the tag needed for the next
                        // level; if it cannot be found the whole call fails.
                        subfolderTag = FindSubfolderInFolder(currentFolderTag, subfolderName);
                        if (subfolderTag == Tag.Null)
                            return false;
                    }

                    // Success is reported once the last level exists, whether it was created now
                    // or already present.
                    if (i == folderNamesCount - 1)
                    {
                        // last iteration
                        return true;
                    }

                    currentPath += PathSeparator + subfolderName;
                    currentFolderTag = subfolderTag;
                }

                return false;
            }
            catch (NXOpen.NXException nxException)
            {
                MechatronicAddIn.ErrorHandlingService.Logger.Error($"Failed to create folder '{folderPath}'. Message: {nxException.Message}; ErrorCode: {nxException.ErrorCode}");
                return false;
            }
        }

        /// <summary>
        /// Path.GetTempFileName creates an empty file, which is deleted at once so only its unique
        /// name is reused with ".clone" added; a new name is drawn while that name already exists,
        /// and no file is left behind.
        /// </summary>
        public static string GetTempFileForOperationImportBuilderLog()
        {
            string tempFile = Path.GetTempFileName();
            File.Delete(tempFile);
            string result = tempFile + ".clone";
            while (File.Exists(result))
            {
                string s2 = Path.GetTempFileName();
                File.Delete(s2);
                result = s2 + ".clone";
            }
            MechatronicAddIn.ErrorHandlingService.Logger.Debug("Temporary file for operation import builder log: " + result);
            return result;
        }

        public static string GetPartPathByOperationImportBuilderLog(string logFile)
        {
            if (File.Exists(logFile))
            {
                string searchString = "Clone_Name: @DB/";
                // The unquoted form is tried first, then the form with an opening quote before
                // "@DB/".
                string cloneNameLine = File.ReadAllLines(logFile).FirstOrDefault(s => s.Contains(searchString));
                if (cloneNameLine == null)
                {
                    searchString = "Clone_Name: \"@DB/";
                    cloneNameLine = File.ReadAllLines(logFile).FirstOrDefault(s => s.Contains(searchString));
                }
                if (cloneNameLine == null)
                    return null;

                // Moving back by the prefix length puts the start on "@", so the "@DB/" part is
                // kept; e.g. Clone_Name: "@DB/123/A" yields @DB/123/A once quotes are trimmed.
                int length = cloneNameLine.IndexOf(searchString) + searchString.Length - DBPrfix.Length;
                return cloneNameLine.Substring(length, cloneNameLine.Length - length).Trim('"');
            }
            return null;
        }

        /// <summary>
        /// Repeats the prompt until the user gives an empty answer (false), a missing folder that
        /// can be created, or an existing empty folder; a non-empty folder shows a warning and asks
        /// again. folderPath is updated with the trimmed input even when false is returned.
        /// </summary>
        public static bool SelectFolder(ref string folderPath)
        {
            var uiSession = NXOpen.UI.GetUI();

            try
            {
                while (true)
                {
                    // The last value entered is offered as the default text of the next prompt.
                    folderPath = NXInputBox.GetInputString("TeamCenter path to save parts:",
                                                           "Project location",
                                                           folderPath);
                    if (string.IsNullOrEmpty(folderPath))
                        return false;

                    folderPath = folderPath.Trim();
                    Tag folderTag = FindFolderTagByPath(folderPath);
                    if (folderTag == Tag.Null)
                    {
                        // create a new one
                        if (!CreateFolder(folderPath))
                        {
                            uiSession.NXMessageBox.Show("Error", NXMessageBox.DialogType.Error, "Cannot create Teamcenter folder: '" + folderPath + "'");
                            return false;
                        }

                        MechatronicAddIn.ErrorHandlingService.Logger.Info("Created Teamcenter folder: " + folderPath);
                        break;
                    }

                    // check if the folder is empty
                    if (IsFolderEmpty(folderTag))
                        break;

                    uiSession.NXMessageBox.Show("", NXMessageBox.DialogType.Warning, "TeamCenter folder '" + folderPath + "' is not empty, please select another one or clean up folder");
                }

                // In this mode the components folder must also exist, and failing to create it
                // makes the whole selection fail even though the project folder is already chosen
                // or created.
                if (ImportExportSettings.IsTeamcenterModeWithTeamcenterComponents)
                {
                    string componentsFolderPath = ImportExportSettings.GetImportedComponentPartsFolderPath();
                    if (FindFolderTagByPath(componentsFolderPath) == Tag.Null)
                    {
                        // create a new one
                        if (!CreateFolder(componentsFolderPath))
                        {
                            uiSession.NXMessageBox.Show("Error", NXMessageBox.DialogType.Error, "Cannot create Teamcenter folder for components: '" + componentsFolderPath + "'");
                            return false;
                        }

                        MechatronicAddIn.ErrorHandlingService.Logger.Info("Created Teamcenter folder for components: " + componentsFolderPath);
                    }
                }

                MechatronicAddIn.ErrorHandlingService.Logger.Info("Selected folder to save project files: " + folderPath);
                return true;
            }
            catch (NXOpen.NXException nxException)
            {
                MechatronicAddIn.ErrorHandlingService.Logger.Error($"Failed to select folder. Message: {nxException.Message}; ErrorCode: {nxException.ErrorCode}");
                return false;
            }
        }
    }
}
