/*
 * Holds a project's origin, converted and export folders, and finds cached STEP files through
 * sidecar ".checksum" files whose whole text is a model hash. Subclasses assign the folders
 * through the protected setters, which create any missing directory. Lookups search the origin
 * folder before the export folder. CreateChecksumFile writes the sidecar that a later
 * GetStpFileByHash call matches.
 */
using System;
using System.IO;
using System.Linq;

namespace Melnotro.Designer.Mechatronic.Core.Mba
{
    public abstract class ProjectDirectoryStructure
    {
        private string exportDirectory;
        private string convertedDirectory;
        private string originDirectory;

        public string OriginDirectory
        {
            get
            {
                return originDirectory;
            }

            protected set
            {
                originDirectory = value;
                if (!Directory.Exists(value))
                {
                    Directory.CreateDirectory(value);
                }
            }
        }

        public string ConvertedDirectory
        {
            get
            {
                return convertedDirectory;
            }

            protected set
            {
                convertedDirectory = value;
                if (!Directory.Exists(value))
                {
                    Directory.CreateDirectory(value);
                }
            }
        }

        public string ExportDirectory
        {
            get
            {
                return exportDirectory;
            }

            protected set
            {
                exportDirectory = value;
                if (!Directory.Exists(value))
                {
                    Directory.CreateDirectory(value);
                }
            }
        }

        /// <summary>
        /// Returns the origin folder's match when there is one, otherwise the export folder's
        /// match, or null if neither has one.
        /// </summary>
        public string GetStpFileByHash(string modelFileHash)
        {
            string fileByHash = GetStpFileByHash(modelFileHash, OriginDirectory);
            if (!string.IsNullOrEmpty(fileByHash))
            {
                return fileByHash;
            }

            return GetStpFileByHash(modelFileHash, ExportDirectory);
        }

        /// <summary>
        /// The checksum file shares the target's folder and base name, so "Lid.stp" gets
        /// "Lid.checksum". An existing checksum file is replaced.
        /// </summary>
        public void CreateChecksumFile(string filePath, string hash)
        {
            string fileName = Path.GetFileNameWithoutExtension(filePath);
            string directory = Path.GetDirectoryName(filePath);
            string checksumFile = Path.Combine(directory, fileName + ".checksum");
            if (File.Exists(checksumFile))
            {
                File.Delete(checksumFile);
            }

            File.WriteAllText(checksumFile, hash);
        }

        /// <summary>
        /// Takes the first checksum file whose whole content equals the hash, using an exact,
        /// case-sensitive comparison. It prefers ".stp" over ".step". It returns null when that
        /// checksum file has no step file beside it, without trying other checksum files.
        /// </summary>
        private string GetStpFileByHash(string modelFileHash, string searchIn)
        {
            var found = Directory.GetFiles(searchIn, "*.checksum").FirstOrDefault(f =>
            {
                string fileContent = File.ReadAllText(f);
                return fileContent.Equals(modelFileHash);
            });

            if (string.IsNullOrEmpty(found))
            {
                return null;
            }

            var fileNameByCheckSumFileName = Path.GetFileNameWithoutExtension(found);
            var stepFile = Path.Combine(searchIn, fileNameByCheckSumFileName + ".stp");

            if (File.Exists(stepFile))
            {
                return stepFile;
            }

            stepFile = Path.Combine(searchIn, fileNameByCheckSumFileName + ".step");
            if (File.Exists(stepFile))
            {
                return stepFile;
            }

            return null;
        }
    }
}
