/*
 * Tests view models derived from ViewModelAsyncBase with no UI service: loading from a source,
 * validating on property changes, and writing back through an undo scope. PartViewModel writes
 * each Name change back to Source through UpdateSourceAsync and reloads Name from Source
 * asynchronously, while CodeViewModel only validates its Code. The shared NameRequired helper adds
 * one annotation on the property "value" when the checked string is null or empty. A recording
 * undo recorder logs, when each scope is disposed, whether it was completed or abandoned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Melnotro.Infrastructure.Transactions;
using Melnotro.Infrastructure.UndoRedo;
using Melnotro.Infrastructure.Validation;
using Melnotro.Infrastructure.Wpf.Services;
using Xunit;

namespace Melnotro.Infrastructure.Wpf.Tests
{
    /// <summary>
    /// View models loading their state asynchronously and validating it, the way 002's AppViewModel
    /// builds on ViewModelAsyncBase. Loading and validation need no UI service.
    /// </summary>
    public class ViewModelAsyncBaseTests
    {
        private class PartViewModel : ViewModelAsyncBase
        {
            public PartViewModel() { }
            public PartViewModel(IUIService uiService, IUndoRecorder undoRecorder) : base(uiService, null, undoRecorder) { }

            /// <summary>
            /// The value that loads read from and that writes update: a successful write copies the
            /// new name here, and a load copies it back into Name.
            /// </summary>
            public string Source = "R1";
            public Exception WriteError;
            public bool ResyncAfterWrite = true;
            public readonly List<Exception> Reported = new List<Exception>();
            public readonly List<string> Written = new List<string>();
            private string name;

            public string Name
            {
                get => name;
                set
                {
                    Set(ref name, value);
                    // Every set asks the base to write back, including the set a load performs.
                    // The load test expects Written to stay empty, so the base has to skip the
                    // write while loading.
                    UpdateSourceAsync("Rename", () =>
                    {
                        // When WriteError is set, the write throws before anything is recorded.
                        // The error handler then receives it, and Written and Source keep their
                        // old values.
                        if (WriteError != null)
                            throw WriteError;
                        Written.Add(value);
                        Source = value;
                        return Task.CompletedTask;
                    }, e => { Reported.Add(e); return Task.CompletedTask; });
                }
            }

            /// <summary>
            /// Task.Yield makes the load finish asynchronously, so callers must await
            /// UpdateFromSourceAsync before checking Name.
            /// </summary>
            protected override async Task UpdateFromSourceCoreAsync(bool initializing)
            {
                await Task.Yield();
                Name = Source;
            }

            public override IValidationResult ValidateCore() => NameRequired(this, Name);

            // The resync after a write runs in the background and freezes writes while it lasts.
            protected override bool NeedResyncAfterSourceUpdate() => ResyncAfterWrite;
        }

        private class CodeViewModel : ViewModelAsyncBase
        {
            private string code = "C1";

            public string Code
            {
                get => code;
                set => Set(ref code, value);
            }

            public override IValidationResult ValidateCore() => NameRequired(this, Code);
        }

        [Fact]
        public async Task UpdateFromSourceAsync_loads_without_writing_back_and_validates()
        {
            var vm = new PartViewModel { Source = "" };

            await vm.UpdateFromSourceAsync(false);

            Assert.Equal("", vm.Name);
            Assert.Empty(vm.Written);
            Assert.True(vm.ValidationResult.HasErrors);
            // NameRequired annotates the fixed name "value", not Name, so that is the one
            // annotated property expected.
            Assert.Equal(new[] { "value" }, vm.ValidationResult.AnnotatedProperties);
        }

        [Fact]
        public void Property_change_validates_only_once_initialized_and_while_enabled()
        {
            var vm = new CodeViewModel();
            vm.Code = "";
            Assert.Null(vm.ValidationResult);

            vm.Initialize();
            vm.Code = "x";
            Assert.False(vm.ValidationResult.HasErrors);
            vm.Code = "";
            Assert.True(vm.ValidationResult.HasErrors);

            vm.ValidationManager.AutoValidationEnabled = false;
            vm.Code = "ok";
            // With auto validation off, the last result stays stale until Validate is called
            // explicitly.
            Assert.True(vm.ValidationResult.HasErrors);
            Assert.False(vm.Validate().HasErrors);
        }

        [Fact]
        public void UpdateSourceAsync_writes_in_one_undo_scope_and_reports_a_failed_write()
        {
            var undo = new UndoRecorder();
            var uiService = new UIService(null, (IWindowReference)null, null);
            // ResyncAfterWrite is off, so no background reload follows the first write and holds
            // back the second.
            var vm = new PartViewModel(uiService, undo) { ResyncAfterWrite = false };

            // The write delegate returns a completed task, so Written and the undo log are
            // expected to be filled without awaiting anything.
            vm.Name = "R2";
            Assert.Equal(new[] { "R2" }, vm.Written);
            Assert.Equal(new[] { "Rename:completed" }, undo.Log);

            vm.WriteError = new InvalidOperationException("locked");
            vm.Name = "R3";
            Assert.Equal(new[] { "R2" }, vm.Written);
            // The failed write disposes its scope without calling Complete, which Scope logs as
            // abandoned.
            Assert.Equal(new[] { "Rename:completed", "Rename:abandoned" }, undo.Log);
            Assert.Same(vm.WriteError, vm.Reported.Single());
        }

        private class UndoRecorder : IUndoRecorder
        {
            public readonly List<string> Log = new List<string>();
            public IUndoScope BeginScope(string name) => new Scope(name, Log);
            public IUndoScope AppendScope(IReversibleOperationFrame frame) => throw new NotSupportedException();
            public void RegisterStateManager(IStateManager stateManager) { }
            public void UnregisterStateManager(IStateManager stateManager) { }
            public IReversibleOperationFrame LastFrame => null;

            private class Scope : IUndoScope
            {
                private readonly string name;
                private readonly List<string> log;
                private bool completed;
                public Scope(string name, List<string> log) { this.name = name; this.log = log; }
                public void AddOperation(IReversibleOperation operation) { }
                public void Complete() => completed = true;
                public IReversibleOperationFrame Frame => null;
                /// <summary>
                /// Completion is read only at disposal, so the log holds one entry per scope
                /// showing its final state.
                /// </summary>
                public void Dispose() => log.Add(name + (completed ? ":completed" : ":abandoned"));
            }
        }

        private static IValidationResult NameRequired(object target, string value)
        {
            var result = new ValidationResult(target);
            if (string.IsNullOrEmpty(value))
                result.Add(new ValidationAnnotation(target, "value", "required"));
            return result;
        }
    }
}
