/*
 * Wraps an SVCSAddFilesSettings record of five strings and two flags behind IVCSAddFilesSettings.
 * Each value has a read-write property and a Get method over the same private field, so settings
 * written one way are read back the other. Nothing here validates or normalises the strings.
 */
using System.Runtime.InteropServices;

namespace DXP
{
    [ClassInterface(ClassInterfaceType.None)]
    public class VCSAddFilesSettings : IVCSAddFilesSettings
    {
        private SVCSAddFilesSettings data;

        public VCSAddFilesSettings() { }
        
        public VCSAddFilesSettings(SVCSAddFilesSettings argVal)
        {
            data = argVal;
        }
        
        /// <summary>
        /// Copies all seven values through argVal's getters. The strings are copied as references,
        /// which has no side effects because .NET strings are immutable, and a null string from the
        /// source stays null. With a null argVal nothing is copied and data keeps its default.
        /// </summary>
        public VCSAddFilesSettings(IVCSAddFilesSettings argVal)
        {
            if (argVal == null) return;
            data.LocalProject = argVal.GetLocalProject();
            data.CommonSourcePath = argVal.GetCommonSourcePath();
            data.RepositoryPath = argVal.GetRepositoryPath();
            data.ModulePath = argVal.GetModulePath();
            data.KeepCheckedOut = argVal.GetKeepCheckedOut();
            data.Comment = argVal.GetComment();
            data.HaveOtherDrives = argVal.GetHaveOtherDrives();
        }

        public SVCSAddFilesSettings Data
        {
            get { return data; }
            set { data = value; }
        }

        /// <summary>
        /// The string properties accept null or empty values unchanged, so code that reads them has
        /// to handle both.
        /// </summary>
        public string LocalProject
        {
            get { return data.LocalProject; }
            set { data.LocalProject = value; }
        }

        public string CommonSourcePath
        {
            get { return data.CommonSourcePath; }
            set { data.CommonSourcePath = value; }
        }

        public string RepositoryPath
        {
            get { return data.RepositoryPath; }
            set { data.RepositoryPath = value; }
        }

        public string ModulePath
        {
            get { return data.ModulePath; }
            set { data.ModulePath = value; }
        }

        public bool KeepCheckedOut
        {
            get { return data.KeepCheckedOut; }
            set { data.KeepCheckedOut = value; }
        }

        public string Comment
        {
            get { return data.Comment; }
            set { data.Comment = value; }
        }

        public bool HaveOtherDrives
        {
            get { return data.HaveOtherDrives; }
            set { data.HaveOtherDrives = value; }
        }

        /// <summary>
        /// GetLocalProject and the other getters return the stored values directly, just as the
        /// properties do, so IVCSAddFilesSettings callers see writes made through either.
        /// </summary>
        public string GetLocalProject()
        {
            return data.LocalProject;
        }

        public string GetCommonSourcePath()
        {
            return data.CommonSourcePath;
        }

        public string GetRepositoryPath()
        {
            return data.RepositoryPath;
        }

        public string GetModulePath()
        {
            return data.ModulePath;
        }

        public bool GetKeepCheckedOut()
        {
            return data.KeepCheckedOut;
        }

        public string GetComment()
        {
            return data.Comment;
        }

        public bool GetHaveOtherDrives()
        {
            return data.HaveOtherDrives;
        }
    }
}
