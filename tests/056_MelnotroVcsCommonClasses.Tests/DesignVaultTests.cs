/*
 * Tests design vault persistence, equality and sign-in through TestVault. Each test publishes a
 * server to the static EdmsInterface, or null for none, before it starts, because the published
 * server decides which user name and password a workspace vault reports. The last test restores
 * null in a finally block so later tests start signed out.
 */
using DXP;
using EdmsHost;
using Xunit;

namespace Melnotro.Vcs.Common.Classes.Tests
{
    public class DesignVaultTests
    {
        [Fact]
        public void Repository_connection_is_kept_in_the_options_file_under_numbered_keys_without_the_password()
        {
            // Clears any server published by an earlier test.
            EdmsInterface.Publish(null);
            var file = new OptionsFile();
            // A manual, external vault with a working copy and a managed repository GUID.
            var vault = new TestVault().With("Team repo", TCreateKind.ckManual, TRepositoryType.rtExternal, @"C:\Work\Team", "{GUID-1}");
            vault.SetRepositoryAddress("svn://server/team");
            vault.SetUserName("alice");
            vault.SetPassword("secret");

            // Keys carry the suffix "2"; for example, the repository address is written as
            // VcsRepoRoot2.
            vault.SaveToIni(file, "Vcs", "2");
            var loaded = new TestVault();
            Assert.True(loaded.LoadFromIni(file, "Vcs", "2"));

            Assert.Equal("svn://server/team", file.Value("Vcs", "VcsRepoRoot2"));
            // No value in the section holds the password, so the password is the one attribute not
            // read back below.
            Assert.DoesNotContain("secret", file.Sections["Vcs"].Values);
            Assert.Equal("Team repo", loaded.GetName());
            Assert.Equal("svn://server/team", loaded.GetRepositoryAddress());
            Assert.Equal("alice", loaded.GetUserName());
            Assert.Equal(@"C:\Work\Team", loaded.GetDefaultWorkingCopy());
            Assert.Equal((int)TCreateKind.ckManual, loaded.Internal_GetCreateKindKind());
            Assert.Equal((int)TRepositoryType.rtExternal, loaded.Internal_GetRepositoryType());
            Assert.Equal("{GUID-1}", loaded.GetManagedRepositoryGUID());
            // No keys with suffix "3" exist, so loading reports false.
            Assert.False(new TestVault().LoadFromIni(file, "Vcs", "3"));
        }

        [Fact]
        public void Equality_follows_name_working_copy_and_kind_rules()
        {
            EdmsInterface.Publish(null);
            var manual = new TestVault().With("Repo", TCreateKind.ckManual, TRepositoryType.rtExternal);
            manual.SetRepositoryAddress("svn://a");
            // The name differs only by case and surrounding spaces, and the repository address
            // differs as well.
            var workspace = new TestVault(TProviderType.ptCloudVCS).With(" repo ", TCreateKind.ckAuto, TRepositoryType.rtInternal);
            workspace.SetRepositoryAddress("svn://b");

            // "Create from existing" and "my workspace" of the same name and working copy are one vault, either way round.
            Assert.True(manual.IsEqual(workspace));
            Assert.True(workspace.IsEqual(manual));
            // A different name breaks the match.
            Assert.False(manual.IsEqual(new TestVault().With("Other", TCreateKind.ckAuto, TRepositoryType.rtInternal)));

            // Otherwise every attribute counts, credentials included.
            var copy = new TestVault();
            manual.CopyTo(copy);
            // CopyTo carries every attribute, the password included, so the copy compares equal.
            Assert.True(manual.IsEqual(copy));
            copy.SetPassword("changed");
            Assert.False(manual.IsEqual(copy));
        }

        [Fact]
        public void Local_workspace_vault_signs_in_as_the_server_user()
        {
            // This signed-in user has a domain, "corp".
            var server = new SignedInServer(new SignedInUser("bob", "pw", "{USER-GUID}", "corp"));
            try
            {
                EdmsInterface.Publish(server.Proxy);
                var local = new TestVault().With("Mine", TCreateKind.ckAuto, TRepositoryType.rtInternal);
                var partner = new TestVault().With("Partner", TCreateKind.ckAuto, TRepositoryType.rtExternal);
                local.SetUserName("stored");
                partner.SetUserName("stored");
                partner.SetPassword("stored-pw");

                // The auto-created internal vault ignores its stored user name and reports the
                // server user.
                Assert.Equal("bob", local.GetUserName());
                // A domain user's credential is the user's GUID.
                Assert.Equal("{USER-GUID}", local.GetPassword());
                // The external vault keeps its stored credentials.
                Assert.Equal("stored", partner.GetUserName());
                Assert.Equal("stored-pw", partner.GetPassword());

                // Without a domain, the password is the user's password rather than the GUID; this
                // vault is of kind ckAutoProject.
                EdmsInterface.Publish(new SignedInServer(new SignedInUser("bob", "pw", "{USER-GUID}", "")).Proxy);
                Assert.Equal("pw", new TestVault().With("Mine", TCreateKind.ckAutoProject, TRepositoryType.rtInternal).GetPassword());

                EdmsInterface.Publish(null);
                // With no server published, the workspace vault's user name is empty.
                Assert.Equal("", new TestVault().With("Mine", TCreateKind.ckAuto, TRepositoryType.rtInternal).GetUserName());
            }
            finally
            {
                // Restores the signed-out state even when an assertion fails.
                EdmsInterface.Publish(null);
            }
        }
    }
}
