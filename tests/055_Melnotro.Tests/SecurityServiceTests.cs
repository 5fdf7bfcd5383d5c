/*
 * Composes SecurityService on its own and checks that a secret survives an encrypt and decrypt
 * round trip, that the stored text does not contain the password, and that decrypting arbitrary
 * data throws.
 */
using System;
using System.ComponentModel.Composition.Hosting;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Services;
using Xunit;

/// <summary>
/// The saved sign-in secrets as the credentials store writes and reads them through MEF's ISecurityService.
/// </summary>
public class SecurityServiceTests
{
    [Fact]
    public void A_saved_secret_reads_back_and_is_not_stored_in_plain_text()
    {
        // The catalog holds only SecurityService, so it must compose without imports from other
        // parts.
        var container = new CompositionContainer(new TypeCatalog(typeof(SecurityService)));
        var security = container.GetExportedValue<ISecurityService>();

        var stored = security.EncryptString(security.ToSecureString("<login pwd=\"s3cret\"/>"));

        Assert.DoesNotContain("s3cret", stored);
        Assert.Equal("<login pwd=\"s3cret\"/>", security.ToInsecureString(security.DecryptString(stored)));
        // Three bytes never produced by EncryptString must make decryption throw, and any
        // exception type passes.
        Assert.ThrowsAny<Exception>(() => security.DecryptString(Convert.ToBase64String(new byte[] { 1, 2, 3 })));
    }
}
