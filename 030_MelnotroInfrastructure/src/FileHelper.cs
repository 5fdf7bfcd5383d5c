/*
 * Writes a file so that the previous version is kept at a backup path and is put back if the write
 * fails. The async method first parks any existing backup under a random name in the target's
 * directory. It then moves the current file to the backup path, creates the target and hands the
 * stream to the caller's save action. On failure it restores the old file and the old backup, then
 * rethrows. In every case it finally deletes the parked file if it still exists. FileCopyAsync
 * streams one file into another.
 */
using System;
using System.IO;
using System.Threading.Tasks;

namespace Melnotro.Infrastructure
{
    public static class FileHelper
    {
        // Minimalistic transaction; if smt happens to crash the program,
        // user can still rely on the backup file content
        public static void SaveToFileWithBackup(String filePath, String backupFilePath, Action<FileStream> saveAction)
        {
            // Wait blocks the caller and surfaces any failure wrapped in an AggregateException,
            // not as the original exception.
            SaveToFileWithBackupAsync(filePath, backupFilePath, fs =>
            {
                saveAction(fs);
                // The completed task lets a synchronous action fit the Func<FileStream, Task>
                // shape that the async method expects.
                return Threading.Tasks.TasksConstants.CompletedTask;
            }).Wait();
        }

        public static async Task SaveToFileWithBackupAsync(String filePath, String backupFilePath, Func<FileStream, Task> saveAction)
        {
            String tempFile = null;
            var fileCreated = false;
            if (File.Exists(backupFilePath))
            {
                tempFile = Path.Combine(Path.GetDirectoryName(filePath), Guid.NewGuid().ToString());
                // This move frees the backup path so the current file can be moved there;
                // File.Move fails when the destination exists.
                File.Move(backupFilePath, tempFile);
            }

            try
            {
                if (File.Exists(filePath))
                {
                    File.Move(filePath, backupFilePath);
                }

                // This flag tells the rollback that the target may now be a new, partial file,
                // which it deletes when there was no previous file to restore.
                fileCreated = true;
                using (var fs = File.Create(filePath))
                {
                    await saveAction(fs);
                }
            }
#pragma warning disable CS0168 // The variable 'ex' is declared but never used
            catch (Exception ex)
#pragma warning restore CS0168 // The variable 'ex' is declared but never used
            {
                try
                {
                    // restore backup
                    if (File.Exists(backupFilePath))
                    {
                        if (File.Exists(filePath))
                        {
                            File.Delete(filePath);
                        }

                        // The partial target is removed first, because File.Move cannot overwrite
                        // it.
                        File.Move(backupFilePath, filePath);
                    }
                    else if (fileCreated && File.Exists(filePath))
                    {
                        File.Delete(filePath);
                    }

                    if (!String.IsNullOrEmpty(tempFile))
                    {
                        // The older backup returns to its path, so after a failure both files are
                        // as they were before the call.
                        File.Move(tempFile, backupFilePath);
                    }
                }
#pragma warning disable CS0168 // The variable 'ex' is declared but never used
                catch (Exception ex2)
#pragma warning restore CS0168 // The variable 'ex' is declared but never used
                { }
                // Errors from the restore steps are swallowed, so the caller sees the exception
                // from the save itself.
                throw;
            }
            finally
            {
                // On success the parked older backup is deleted, so only the version just replaced
                // is kept as backup.
                if (!String.IsNullOrEmpty(tempFile) && File.Exists(tempFile))
                {
                    try
                    {
                        File.Delete(tempFile);
                    }
#pragma warning disable CS0168 // The variable 'ex' is declared but never used
                    catch (Exception ex)
#pragma warning restore CS0168 // The variable 'ex' is declared but never used
                    { }
                }
            }
        }

        public static async Task FileCopyAsync(String sourcePath, String destinationPath, Boolean overwrite)
        {
            using (var source = File.OpenRead(sourcePath))
            {
                // The source is opened before this check, so a missing source fails before an
                // existing destination is reported.
                if (!overwrite && File.Exists(destinationPath))
                {
                    throw new Exception("File already exists: " + destinationPath);
                }

                // With overwrite set, File.Create truncates an existing destination.
                using (var destination = File.Create(destinationPath))
                {
                    await source.CopyToAsync(destination);
                }
            }
        }
    }
}
