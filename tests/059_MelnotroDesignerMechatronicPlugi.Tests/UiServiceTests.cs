/*
 * Tests UiService, UiFactory and ErrorHandlingService, each in a container whose TypeCatalog holds
 * only the types under test. Compose builds UiService with UiFactory and the given error-handling
 * mock, and returns the composed IUiService.
 */
using System;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using Melnotro.Designer.Mechatronic.Contracts;
using Moq;
using Xunit;

namespace Melnotro.Designer.Mechatronic.Plugin.Tests
{
    /// <summary>
    /// The add-ins' UI services as MEF composes them: the exception barrier, the error log, the panel factory.
    /// </summary>
    public class UiServiceTests
    {
        private static IUiService Compose(Mock<IErrorHandlingService> errors)
        {
            var container = new CompositionContainer(new TypeCatalog(typeof(UiService), typeof(UiFactory)));
            container.ComposeExportedValue(errors.Object);
            return container.GetExportedValue<IUiService>();
        }

        [Fact]
        public void Logged_warnings_and_errors_make_the_report_until_the_log_is_cleared()
        {
            // The real ErrorHandlingService is used here, not a mock, so its log and reports are
            // the ones under test.
            var container = new CompositionContainer(new TypeCatalog(typeof(ErrorHandlingService)));
            var errors = container.GetExportedValue<IErrorHandlingService>();

            errors.LogWarning("Copper is off", LogEntry.LogType.CopperIsPresentButSettingsIsOff);
            errors.LogError("Board not found", new InvalidOperationException("no part"));

            // The short report joins the messages of the warnings and errors in the order they
            // were logged, one per line.
            Assert.Equal("Copper is off" + Environment.NewLine + "Board not found", errors.CreateShortReport());
            // The detailed report also carries the logged exception's message.
            Assert.Contains("no part", errors.CreateDetailReport());
            errors.ClearLog();
            Assert.Empty(errors.WarningsAndErrors);
        }

        [Fact]
        public void The_factory_the_add_ins_resolve_is_the_extended_one()
        {
            var container = new CompositionContainer(new TypeCatalog(typeof(UiFactory)));

            var factory = container.GetExportedValue<IUiFactory>();

            Assert.IsType<UiFactory>(factory);
            // The factory is resolved again under IUiFactoryEx; Assert.Same shows both contracts
            // give one shared instance.
            Assert.Same(factory, container.GetExportedValue<IUiFactoryEx>());
        }

        [Fact]
        public void Barrier_returns_the_actions_exception_and_null_after_success()
        {
            var errors = new Mock<IErrorHandlingService>();
            errors.SetupGet(e => e.Logger).Returns(NLog.LogManager.GetLogger("test"));
            var ui = Compose(errors);
            var failure = new InvalidOperationException("boom");
            var ran = false;

            // With silent set, the barrier does not rethrow; it hands back the very exception the
            // action threw.
            Assert.Same(failure, ui.ExceptionBarrier(() => throw failure, silent: true));
            Assert.Null(ui.ExceptionBarrier(() => ran = true, silent: true));
            Assert.True(ran);
            errors.VerifyGet(e => e.Logger);
        }
    }
}
