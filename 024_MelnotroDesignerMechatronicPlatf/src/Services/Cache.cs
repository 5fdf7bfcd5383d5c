/*
 * Keeps downloaded 3D model files in an existing folder, each beside a .checksum file whose first
 * line holds the model's hash. Contains reports a hit only when both files exist and that line
 * matches the current hash. Add downloads the model from the enterprise vault, writes the checksum
 * after the download returns, and gives back the model file's path.
 */
using System;
using System.IO;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;
using DXP;

namespace Melnotro.Designer.Mechatronic.Platform.Services
{
    public class Cache
    {
        private readonly string cachePath;
        public Cache(string cachePath)
        {
            if (!Directory.Exists(cachePath))
                throw new ArgumentException("Folder " + cachePath + " does not exist.");
            this.cachePath = cachePath;
        }

        public bool Contains(Board3dBodyModelData modelData)
        {
            // File names are the display name with the extension appended directly, so "Bracket"
            // and ".step" give Bracket.step beside Bracket.checksum.
            if (!File.Exists(Path.Combine(cachePath, modelData.ModelDisplayName + modelData.ModelFileExtension)))
                return false;
            var checksumFile = Path.Combine(cachePath, modelData.ModelDisplayName + ".checksum");
            if (!File.Exists(checksumFile))
                return false;

            var lines = File.ReadAllLines(checksumFile);
            // An empty checksum file, or a hash that differs under ordinal case-sensitive
            // comparison, counts as a miss.
            if (!lines.Any() || !lines[0].Equals(modelData.ModelFileHash)) // Invalidate cache if checksum changed
                return false;

            return true;
        }

        public string Add(Board3dBodyModelData modelData)
        {
            var fileName = Path.Combine(cachePath, modelData.ModelDisplayName + modelData.ModelFileExtension);
            if (File.Exists(fileName))
                File.Delete(fileName);
            ModelsImporter.DownLoadModel(modelData, EDP.Utils.GetDXPServerManager().GetEnterpriseVault(), fileName);
            var checksumFile = Path.Combine(cachePath, modelData.ModelDisplayName + ".checksum");
            if (File.Exists(checksumFile))
                File.Delete(checksumFile);
            File.WriteAllLines(checksumFile, new[] { modelData.ModelFileHash });
            return fileName;
        }
    }
}
