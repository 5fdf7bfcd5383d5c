/*
 * Tests SettingsDataSource over FileSettingsStorage, using a settings file in a temporary folder
 * made for each test instance and deleted in Dispose. UpdateSection and RemoveSection leave
 * pending changes, shown by HasChanges, until CommitChanges writes them. A new source or storage
 * over the same path then reads the saved sections back. The second test also checks that an
 * unreadable file falls back to an earlier saved copy.
 */
using System;
using System.IO;
using Melnotro.Infrastructure.Settings;
using Xunit;

namespace Melnotro.Infrastructure.Tests
{
    public class SettingsTests : IDisposable
    {
        /// <summary>
        /// A Guid in the name keeps each test instance in its own folder.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "settings-" + Guid.NewGuid().ToString("N"));

        public SettingsTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            // The delete is recursive, so every file written into the folder is removed with it.
            Directory.Delete(folder, true);
        }

        [Fact]
        public void CommittedSectionIsReadBackFromTheFile()
        {
            var file = Path.Combine(folder, "settings.xml");
            var id = new SettingsSectionId("component", "panel");
            var source = new SettingsDataSource(null, new FileSettingsStorage(file));
            // Before anything is written, an unknown section yields null.
            Assert.Null(source.GetSection(id));

            source.UpdateSection(new SettingsSection<string>(id) { Data = "wide", Version = new Version(1, 2) });
            Assert.True(source.HasChanges);
            // The commit clears HasChanges and creates the file.
            source.CommitChanges();

            Assert.False(source.HasChanges);
            Assert.True(File.Exists(file));
            // A second source over the same path shows that Data and Version were read from the
            // file, not from memory.
            var reread = new SettingsDataSource(null, new FileSettingsStorage(file)).GetSection<string>(id);
            Assert.Equal("wide", reread.Data);
            Assert.Equal(new Version(1, 2), reread.Version);
        }

        [Fact]
        public void RemovedSectionIsGoneAfterCommitAndCorruptFileFallsBackToBackup()
        {
            var file = Path.Combine(folder, "settings.xml");
            var a = new SettingsSectionId("c", "a");
            var b = new SettingsSectionId("c", "b");
            var source = new SettingsDataSource(null, new FileSettingsStorage(file));
            source.UpdateSection(new SettingsSection<int>(a) { Data = 1 });
            source.CommitChanges();
            source.UpdateSection(new SettingsSection<int>(b) { Data = 2 });
            source.RemoveSection(a);
            // The second commit both adds b and removes a, so a fresh storage sees b but not a.
            source.CommitChanges();

            var storage = new FileSettingsStorage(file);
            Assert.Null(storage.GetSection(a));
            Assert.NotNull(storage.GetSection(b));

            // Section a exists only in the state saved by the first commit. Finding it after the
            // main file is made unreadable shows the reads fell back to that earlier copy.
            File.WriteAllText(file, "not xml");
            Assert.NotNull(new FileSettingsStorage(file).GetSection(a));
        }
    }
}
