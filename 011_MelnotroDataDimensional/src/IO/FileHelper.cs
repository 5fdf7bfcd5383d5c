using System;
using System.IO;

namespace Melnotro.Data.Dimensional.IO;

/// <summary>
/// Helper class for safe file operations (save with backup).
/// </summary>
public static class FileHelper
{
    /// <summary>
    /// Saves to file with backup. If an exception occurs, the original state is restored.
    /// </summary>
    /// <param name="filePath">Path to the original file.</param>
    /// <param name="backupFilePath">The file path to use as a backup.</param>
    /// <param name="saveAction">The saving action.</param>
    public static void SaveToFileWithBackup(string filePath, string backupFilePath, Action<FileStream> saveAction)
    {
        // Holds the path the existing backup is moved to while saving, so it can be put back if
        // saving fails.
        string? tempBackup = null;
        var fileCreated = false;

        // If backup file already exists, move it to a temporary file
        if (File.Exists(backupFilePath))
        {
            // The temporary name is a new GUID in the same directory as filePath, so filePath must
            // include a directory part.
            tempBackup = Path.Combine(Path.GetDirectoryName(filePath)!, Guid.NewGuid().ToString());
            File.Move(backupFilePath, tempBackup);
        }

        try
        {
            // Move original file to backup
            if (File.Exists(filePath))
            {
                // From here until saving succeeds, the previous content of filePath exists only at
                // backupFilePath.
                File.Move(filePath, backupFilePath);
            }

            // Create new file and save
            fileCreated = true;
            using var stream = File.Create(filePath);
            // The stream is declared inside the try, so it is disposed before the catch runs and
            // the partial file can be deleted.
            saveAction(stream);
        }
        catch
        {
            // In case of error, restore from backup
            try
            {
                if (File.Exists(backupFilePath))
                {
                    if (File.Exists(filePath))
                    {
                        File.Delete(filePath);
                    }

                    File.Move(backupFilePath, filePath);
                }
                else if (fileCreated && File.Exists(filePath))
                {
                    File.Delete(filePath);
                }

                // Restore temporary backup
                if (!string.IsNullOrEmpty(tempBackup))
                {
                    File.Move(tempBackup, backupFilePath);
                }
            }
            catch
            {
                // Ignore errors during restoration
            }

            // Errors during restoration are swallowed so the caller always sees the original save
            // exception.
            throw;
        }
        finally
        {
            // Clean up temporary file
            if (!string.IsNullOrEmpty(tempBackup) && File.Exists(tempBackup))
            {
                try
                {
                    // After a successful save the older backup is discarded; only the most recent
                    // previous version is kept.
                    File.Delete(tempBackup);
                }
                catch
                {
                    // Ignore cleanup errors
                }
            }
        }
    }
}
