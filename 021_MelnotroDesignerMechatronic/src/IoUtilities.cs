using System;
using System.Collections.Generic;
using System.IO;

namespace Melnotro.Designer.Mechatronic
{
    public static class IoUtilities
    {
        /// <summary>
        /// Full paths of the files directly in the folder (not in its subfolders).
        /// </summary>
        public static List<string> GetFilesNames(string folderPath)
        {
            return new List<string>(Directory.GetFiles(folderPath));
        }

        /// <summary>
        /// Recursive delete. Any failure stops the walk silently, so part of the tree may remain.
        /// </summary>
        public static void DeleteFolderAndItsContents(string folderPath)
        {
            try
            {
                var directory = new DirectoryInfo(folderPath);
                foreach (var file in directory.GetFiles())
                {
                    file.Delete();
                }
                foreach (var dir in directory.GetDirectories())
                {
                    // The child must be emptied before dir.Delete, which fails on a non-empty
                    // folder.
                    DeleteFolderAndItsContents(dir.FullName);
                    dir.Delete();
                }
                Directory.Delete(folderPath);
            }
            catch (Exception)
            {
            }
        }
    
        /// <summary>
        /// True for a file of zero length.
        /// </summary>
        public static bool IsEmptyFile(this string path)
        {
            return new FileInfo(path).Length == 0;
        }

        /// <summary>
        /// Deletes the file when it is there; a file that is not there is no error.
        /// </summary>
        public static void DeleteFile(string path)
        {
            if (File.Exists(path))
            {
                File.Delete(path);
            }
        }

        /// <summary>
        /// Empties the folder (its files and subfolders) and keeps the folder; a folder that is not there is left so.
        /// </summary>
        public static void DeleteFolderContent(this string folderPath)
        {
            if (!Directory.Exists(folderPath))
            {
                return;
            }
            var directory = new DirectoryInfo(folderPath);
            foreach (var file in directory.GetFiles())
            {
                file.Delete();
            }
            foreach (var dir in directory.GetDirectories())
            {
                dir.Delete(true);
            }
        }
    }
}
