/*
 * Checks how the preferences list of design vaults is written to and read from an options section.
 * Manual and shared vaults get contiguous numbered entries. Workspace vaults are written only as a
 * working copy keyed by their GUID and are skipped when the file is read. Loading stops at the
 * first missing number.
 */
using DXP;
using EdmsHost;
using Xunit;

namespace Melnotro.Vcs.Common.Classes.Tests
{
    public class PreferencesTests
    {
        [Fact]
        public void Saved_list_loads_back_with_workspace_vaults_kept_by_working_copy_only()
        {
            EdmsInterface.Publish(null);
            var file = new OptionsFile();
            // A stale numbered entry that saving must remove.
            file.WriteString("Vcs", "VcsRepoName7", "left over");
            var preferences = new TestPreferences();
            ((TestVault)preferences.AddDesignVault()).With("Manual", TCreateKind.ckManual, TRepositoryType.rtExternal);
            ((TestVault)preferences.AddDesignVault()).With("Mine", TCreateKind.ckAuto, TRepositoryType.rtInternal, @"C:\Mine", "{G}");
            ((TestVault)preferences.AddDesignVault()).With("Shared", TCreateKind.ckAutoWipShare, TRepositoryType.rtExternal);

            // The workspace vault "Mine" takes no number, so Shared is written as entry 1, right
            // after Manual.
            preferences.SaveToIni(file, "Vcs");

            Assert.Null(file.Value("Vcs", "VcsRepoName7"));
            Assert.Equal("Manual", file.Value("Vcs", "VcsRepoName0"));
            Assert.Equal("Shared", file.Value("Vcs", "VcsRepoName1"));
            Assert.Null(file.Value("Vcs", "VcsRepoName2"));
            // The workspace vault's working copy is stored under a key built from its GUID instead
            // of a number.
            Assert.Equal(@"C:\Mine", file.Value("Vcs", "VcsDefaultWorkingCopy{G}"));

            // Reloading replaces the manual and shared entries and keeps the workspace vault already in the list.
            preferences.LoadFromIni(file, "Vcs");
            // Mine stays at index 0 because it was kept, and the loaded Manual and Shared follow
            // it; without the replacement there would be 5 entries.
            Assert.Equal(3, preferences.DesignVaultCount());
            Assert.Equal("Mine", preferences.GetDesignVault(0).GetName());
            Assert.Equal("Manual", preferences.GetDesignVault(1).GetName());
            Assert.Equal("Shared", preferences.GetDesignVault(2).GetName());
        }

        [Fact]
        public void Loading_skips_workspace_kinds_in_the_file_and_stops_at_a_gap()
        {
            EdmsInterface.Publish(null);
            var file = new OptionsFile();
            file.WriteString("Vcs", "VcsRepoName0", "A");
            file.WriteString("Vcs", "VcsRepoName1", "Mine");
            // Only entry 1 has a kind; entries without one load as non-workspace vaults.
            file.WriteInteger("Vcs", "VcsProviderKind1", (int)TCreateKind.ckAutoProject);
            file.WriteString("Vcs", "VcsRepoName2", "B");
            // Entry 3 is missing, so entry 4 is never reached.
            file.WriteString("Vcs", "VcsRepoName4", "after the gap");

            var preferences = new TestPreferences();
            preferences.LoadFromIni(file, "Vcs");

            // Mine is skipped because of its ckAutoProject kind.
            Assert.Equal(new[] { "A", "B" }, preferences.DesignVault.ConvertAll(v => v.GetName()));
        }
    }
}
