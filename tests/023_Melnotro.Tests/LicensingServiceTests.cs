/*
 * Tests of the licence service, loaded by file name from the hosting assembly in the test folder,
 * with a TestFlavor export choosing the product flavour. Compose writes or deletes a zero-byte
 * library file beside the service before composing, then initializes the service. No licence is
 * ever available, so every check is refused. The tests differ in which message boxes, captured by
 * MessageBoxes, appear and with what text. Dispose removes the file and unhooks the capture.
 */
using System;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;
using Xunit;

namespace Melnotro.Designer.Mechatronic.HostingSW.Tests
{
    /// <summary>
    /// The licence service as 028's module gets and uses it: composed from Melnotro.Designer.Mechatronic.HostingSW.dll
    /// by file name, then Initialize(169, 169). No licence is available (the licensing library's stand-in refuses).
    /// </summary>
    public class LicensingServiceTests : IDisposable
    {
        /// <summary>
        /// The test assembly's folder, where both the hosting assembly and the library file are
        /// looked up.
        /// </summary>
        private static readonly string Folder = Path.GetDirectoryName(typeof(LicensingServiceTests).Assembly.Location);
        private static readonly string WrapperFile = Path.Combine(Folder, "swsecwrap.dll");

        /// <summary>
        /// Created with each test instance, so Shown holds only the boxes of that one test.
        /// </summary>
        private readonly MessageBoxes boxes = new MessageBoxes();

        [Export(typeof(IFlavor))]
        private class TestFlavor : IFlavor
        {
            /// <summary>
            /// Static, because Compose picks the flavour before the container creates the
            /// TestFlavor instance.
            /// </summary>
            public static PlatformFlavor Current = PlatformFlavor.SWPCB;
            public PlatformFlavor Flavor => Current;
            /// <summary>
            /// The minimum version requirement is always met.
            /// </summary>
            public bool MinimumVersionReq(Func<PlatformFlavor, string> f) => true;
        }

        private static IPlatformLicensingService Compose(PlatformFlavor flavor, bool wrapperPresent = true)
        {
            TestFlavor.Current = flavor;
            // The licensing library sits beside the service; its stand-in only checks that the file is there.
            if (wrapperPresent) File.WriteAllBytes(WrapperFile, new byte[0]);
            else File.Delete(WrapperFile);
            // The TypeCatalog adds TestFlavor's IFlavor export next to the hosting assembly's
            // parts.
            var catalog = new AggregateCatalog(
                new AssemblyCatalog(Path.Combine(Folder, "Melnotro.Designer.Mechatronic.HostingSW.dll")),
                new TypeCatalog(typeof(TestFlavor)));
            // The second argument makes the container thread-safe.
            var container = new CompositionContainer(catalog, true);
            var service = container.GetExportedValue<IPlatformLicensingService>();
            service.Initialize(169, 169);
            return service;
        }

        [Fact]
        public void CheckOutWithoutLicenceIsRefused()
        {
            var service = Compose(PlatformFlavor.SWPCB);

            Assert.False(service.CheckOut());
            Assert.False(service.IsLicenseValid());
            Assert.False(service.IsNetworkLicense());
            Assert.Empty(boxes.Shown);
        }

        [Fact]
        public void MissingLicensingLibraryReportsInitializationErrorAndRefuses()
        {
            var service = Compose(PlatformFlavor.SWPCB, wrapperPresent: false);

            Assert.False(service.CheckOut());
            // Without the library file, checking out shows this initialization error with code 1.
            Assert.Contains("Error initializing licensing service.\r\nError code: 1", boxes.Shown.Single());
        }

        [Fact]
        public void LicenceGateRefusesWithProductMessage()
        {
            // Assignment works without a cast because IPlatformLicensingService converts to
            // ILicensingService; that interface declares the application and licence checks.
            ILicensingService service = Compose(PlatformFlavor.SWPCB);

            Assert.True(service.SupportsApplication(HostingApplicationType.SolidWorks));
            Assert.False(service.SupportsApplication(HostingApplicationType.AD));
            Assert.False(service.CheckLicense());
            Assert.Contains("An active license for SOLIDWORKS PCB is required to use this function.", boxes.Shown.Single());
        }

        [Fact]
        public void ProfessionalLicenceGateWithoutSerialNumberAsksForReinstall()
        {
            // The Professional flavour's gate asks for a serial number instead of a licence.
            ILicensingService service = Compose(PlatformFlavor.Professional);

            Assert.False(service.CheckLicense());
            Assert.Contains("Valid serial number for SOLIDWORKS PCB Connector is required. Try to reinstall extension.", boxes.Shown.Single());
        }

        [Fact]
        public void ActivationAndDeactivationLeaveNoValidLicence()
        {
            var service = Compose(PlatformFlavor.SWPCB);
            Assert.True(service.IsShowActivate());

            service.RunActivationWizard();
            Assert.False(service.IsLicenseValid());

            service.RunDeactivationWizard();
            Assert.False(service.IsLicenseValid());
            Assert.Empty(boxes.Shown);
        }

        [Fact]
        public void LicenceInfoWithoutLicenceShowsFailureAndNoSerialNumber()
        {
            var service = Compose(PlatformFlavor.SWPCB);

            service.ShowLicenseInfo();

            Assert.Contains("Failed to get serial number errorid:3", boxes.Shown.Single());
            // The serial number is an empty string, not null.
            Assert.Equal(string.Empty, service.GetSerialNumber());
        }

        [Fact]
        public void OnlineLicensingIsNotAvailableAndIdleDoesNotQuit()
        {
            var service = Compose(PlatformFlavor.SWPCB);

            Assert.False(service.OnlineIsEnabled());
            service.OnIdle(out var forceQuit);
            Assert.False(forceQuit);
            Assert.False(service.OnlineToOffline());
            Assert.False(service.OfflineToOnline());
            Assert.False(service.OnlineLogoff());
        }

        /// <summary>
        /// File.Delete does not throw when the file is already gone, so this also works after the
        /// missing-library test.
        /// </summary>
        public void Dispose()
        {
            boxes.Dispose();
            File.Delete(WrapperFile);
        }
    }
}
