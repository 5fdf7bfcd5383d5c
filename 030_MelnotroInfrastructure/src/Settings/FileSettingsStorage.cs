/*
 * Keeps settings sections in one XML file written with DataContractSerializer, and a .bak copy
 * beside it. GetSection reads the file afresh on every call. Changes go through transaction
 * scopes: when the outermost scope initializes, it loads the file into scope.Items["Storage"].
 * Nested scopes edit that same object through GetOuterScope. Before the outer commit, the object
 * is written to disk and a flag records the save, so a later rollback can copy the backup over the
 * file. A single lock object serializes this instance's file access.
 */
using System.IO;
using System.Runtime.Serialization;
using Melnotro.Infrastructure.Data;
using Melnotro.Infrastructure.Extensions;
using Melnotro.Infrastructure.Settings.Implementation;
using Melnotro.Infrastructure.Transactions;

namespace Melnotro.Infrastructure.Settings
{
    public class FileSettingsStorage : TransactionalDataSourceBase, ISettingsStorageService
    {
        /// <summary>
        /// Guards file reads, writes and restores within this instance; it does nothing for other
        /// instances or processes using the same path.
        /// </summary>
        private readonly object publicLock = new object();
        public FileSettingsStorage(string storageFilePath)
            : base(null)
        {
            StorageFilePath = storageFilePath;
            // Example: "settings.xml" gives "settings.bak". A path without an extension gets
            // ".bak" appended.
            StorageBackupFilePath = Path.ChangeExtension(storageFilePath, ".bak");

            Initialize();
        }

        public string StorageFilePath { get; }
        public string StorageBackupFilePath { get; }

        public SettingsSectionDto GetSection(SettingsSectionId sectionId)
        {
            lock (publicLock)
            {
                var storage = LoadStorage();
                // Reads the file, not any open scope, so uncommitted changes in a scope are not
                // visible here. The result is null when neither the file nor its backup could be
                // loaded.
                return storage?.Sections.Dictionary.GetOrDefault(sectionId);
            }
        }

        public void UpdateSection(SettingsSectionDto section)
        {
            using (var scope = BeginScope())
            {
                // The storage object exists only in the outer scope's Items, set by OnAfterInit.
                // Nested scopes therefore share one copy, and their edits reach disk only when the
                // outer scope commits.
                var storage = (SettingsStorage) scope.GetOuterScope().Items["Storage"];
                // Keyed by section Id, so updating an existing section replaces it rather than
                // adding a second entry.
                storage.Sections.AddOrReplace(section);
                scope.Complete();
            }
        }

        public void RemoveSection(SettingsSectionId sectionId)
        {
            using (var scope = BeginScope())
            {
                var storage = (SettingsStorage) scope.GetOuterScope().Items["Storage"];
                storage.Sections.RemoveByKey(sectionId);
                scope.Complete();
            }
        }


        /// <summary>
        /// There is no database-style context; the file and the in-memory storage object stand in
        /// for it.
        /// </summary>
        protected override object CreateDataContext()
        {
            return null;
        }

        protected override ObjectGraphTracker CreateDataContextTracker()
        {
            return null;
        }

        protected override void OnAfterInit(IDataTransactionScope scope)
        {
            base.OnAfterInit(scope);
            // Only the outermost scope loads the file. If neither the file nor the backup can be
            // read, it starts from empty storage, which the next commit writes over the unreadable
            // file.
            if (scope.IsOuter)
            {
                lock (publicLock)
                {
                    var storage = LoadStorage();
                    if (storage == null)
                        storage = new SettingsStorage();

                    scope.Items["Storage"] = storage;
                }
            }
        }

        protected override void OnBeforeOuterCommit(IDataTransactionScope scope)
        {
            base.OnBeforeOuterCommit(scope);

            // Set by OnAfterInit for the outer scope, whose Items this method reads.
            var storage = (SettingsStorage)scope.Items["Storage"];

            lock (publicLock)
            {
                // save storage to file
                SaveStorage(storage);
                // mark as saved
                scope.Items["StorageWasSaved"] = true;
            }
        }

        protected override void OnBeforeRollback(IDataTransactionScope scope)
        {
            base.OnBeforeRollback(scope);

            // Restores only for the outer scope, and only after this scope actually wrote the
            // file. A rollback before saving leaves the file as it was.
            if (scope.IsOuter
                && scope.Items.TryGetValue("StorageWasSaved", out var value)
                && value is bool wasSaved
                && wasSaved)
            {
                lock (publicLock)
                {
                    RestoreBackup();
                }
            }
        }

        private void RestoreBackup()
        {
            // With no backup present, for example when the file has never been saved, nothing is
            // restored.
            if (File.Exists(StorageBackupFilePath))
                File.Copy(StorageBackupFilePath, StorageFilePath, true);
        }

        private void SaveStorage(SettingsStorage storage, bool withoutBackup = false)
        {
            if (withoutBackup)
            {
                // File.Create truncates an existing file before writing.
                using (var fs = File.Create(StorageFilePath))
                {
                    SaveStorageToStream(fs, storage);
                }
            }
            else
            {
                FileHelper.SaveToFileWithBackup(StorageFilePath, StorageBackupFilePath, fs => SaveStorageToStream(fs, storage));
            }
        }

        private SettingsStorage LoadStorage()
        {
            SettingsStorage storage = null;
            // Any read or deserialization error, such as a truncated file, is swallowed so that
            // the backup is tried next.
            try
            {
                if (File.Exists(StorageFilePath))
                {
                    using (var fs = File.OpenRead(StorageFilePath))
                    {
                        storage = LoadStorageFromStream(fs);
                    }
                }
            }
            catch
            {
                // ignored
            }

            if (storage == null)
                storage = LoadStorageFromBackup();

            return storage;
        }

        /// <summary>
        /// Returns null when the backup is missing or cannot be read or deserialized.
        /// </summary>
        private SettingsStorage LoadStorageFromBackup()
        {
            try
            {
                if (File.Exists(StorageBackupFilePath))
                {
                    using (var fs = File.OpenRead(StorageBackupFilePath))
                    {
                        return LoadStorageFromStream(fs);
                    }
                }

                return null;
            }
            catch
            {
                // ignored
                return null;
            }
        }


        private void SaveStorageToStream(Stream stream, SettingsStorage storage)
        {
            // The same serializer type is used for reading, so the root type and its data
            // contracts must stay compatible with files already on disk.
            var ser = new DataContractSerializer(typeof(SettingsStorage));
            ser.WriteObject(stream, storage);
        }

        private SettingsStorage LoadStorageFromStream(Stream stream)
        {
            var ser = new DataContractSerializer(typeof(SettingsStorage));
            return (SettingsStorage)ser.ReadObject(stream);
        }

    }
}
