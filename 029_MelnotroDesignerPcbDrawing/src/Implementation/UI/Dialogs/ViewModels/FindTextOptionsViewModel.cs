/*
 * Dialog view model that collects text-search options and returns them as a new FindTextOptions.
 * It is built from the previous options, or from fresh defaults when none are given. Initialize
 * copies those options into the bindable properties, each of which raises PropertyChanged, and
 * then drops the reference. Because of that, Initialize can run only once per instance. Apply
 * stays disabled until the search text has visible characters. It then packs the current field
 * values into Result and invokes ApplyAction.
 */
using Melnotro.Controls.Wpf;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace Melnotro.Designer.PcbDrawing.Implementation.UI.Dialogs.ViewModels
{
    public class FindTextOptionsViewModel : BaseDialogViewModel<FindTextOptions>
    {
        /// <summary>
        /// Source for the first Initialize call only. It is set to null afterwards, so these values
        /// are read exactly once.
        /// </summary>
        private FindTextOptions lastOptions;
        private string textToFind;
        private FindTextScope scope;
        private FindTextSelectionScope selectionScope;
        private FindTextIdentifierScope identifierScope;
        private bool caseSensitive;
        private bool wholeWordsOnly;
        private bool jumpToResult;
        /// <summary>
        /// Lazily built lists of enum values for the three scope pickers. Each is filled on first
        /// read of its property and then reused.
        /// </summary>
        private IEnumerable<object> scopeItems;
        private IEnumerable<object> selectionScopeItems;
        private IEnumerable<object> identifierScopeItems;

        public override Size DefaultWindowSize { get; } = new Size(350, 350);

        public FindTextOptionsViewModel()
        {
            this.lastOptions = new FindTextOptions();

            this.ApplyCommand = new RelayCommand<object>(ApplyCommandExecute, CanApplyCommandExecute);
        }

        /// <summary>
        /// Chains to the parameterless constructor so ApplyCommand is created. A null argument
        /// falls back to default options instead of leaving the field null.
        /// </summary>
        public FindTextOptionsViewModel(FindTextOptions lastOptions)
            : this()
        {
            this.lastOptions = lastOptions ?? new FindTextOptions();
        }

        public string TextToFind
        {
            get
            {
                return this.textToFind;
            }
            set
            {
                this.textToFind = value;
                this.OnPropertyChanged("TextToFind");
            }
        }

        public FindTextScope Scope
        {
            get
            {
                return this.scope;
            }
            set
            {
                this.scope = value;
                this.OnPropertyChanged("Scope");
            }
        }

        public FindTextSelectionScope SelectionScope
        {
            get
            {
                return this.selectionScope;
            }
            set
            {
                this.selectionScope = value;
                this.OnPropertyChanged("SelectionScope");
            }
        }

        public FindTextIdentifierScope IdentifierScope
        {
            get
            {
                return this.identifierScope;
            }
            set
            {
                this.identifierScope = value;
                this.OnPropertyChanged("IdentifierScope");
            }
        }

        public bool CaseSensitive
        {
            get
            {
                return this.caseSensitive;
            }
            set
            {
                this.caseSensitive = value;
                this.OnPropertyChanged("CaseSensitive");
            }
        }

        public bool WholeWordsOnly
        {
            get
            {
                return this.wholeWordsOnly;
            }
            set
            {
                this.wholeWordsOnly = value;
                this.OnPropertyChanged("WholeWordsOnly");
            }
        }

        public bool JumpToResult
        {
            get
            {
                return this.jumpToResult;
            }
            set
            {
                this.jumpToResult = value;
                this.OnPropertyChanged("JumpToResult");
            }
        }

        public IEnumerable<object> ScopeItems
        {
            get
            {
                // On first read, stores every FindTextScope value boxed as object, in declaration
                // order, so a list control can bind to it. Later reads return the stored sequence.
                return this.scopeItems ?? (this.scopeItems = typeof(FindTextScope).GetEnumValues().Cast<object>());
            }
        }

        public IEnumerable<object> SelectionScopeItems
        {
            get
            {
                return this.selectionScopeItems ?? (this.selectionScopeItems = typeof(FindTextSelectionScope).GetEnumValues().Cast<object>());
            }
        }

        public IEnumerable<object> IdentifierScopeItems
        {
            get
            {
                return this.identifierScopeItems ?? (this.identifierScopeItems = typeof(FindTextIdentifierScope).GetEnumValues().Cast<object>());
            }
        }

        private bool CanApplyCommandExecute(object obj)
        {
            // Null, empty and whitespace-only text all disable Apply. For example, "  " gives
            // false, while " a" gives true.
            return !String.IsNullOrWhiteSpace(this.textToFind);
        }

        private void ApplyCommandExecute(object obj)
        {
            // TextScope is always set to CalculatedText here, whatever value the previous options
            // held. No property on this view model exposes that choice.
            this.Result = new FindTextOptions()
            {
                TextToFind = this.textToFind,
                Scope = this.scope,
                SelectionScope = this.selectionScope,
                IdentifierScope = this.identifierScope,
                TextScope = FindTextToSearchScope.CalculatedText,
                CaseSensitive = this.caseSensitive,
                WholeWordsOnly = this.wholeWordsOnly,
                JumpToResult = this.jumpToResult
            };

            this.ApplyAction?.Invoke();
        }

        public override void Dispose()
        {
        }

        public override void Initialize()
        {
            // Assigning through the properties, not the fields, raises PropertyChanged, so a view
            // that is already bound shows the restored values.
            this.TextToFind = this.lastOptions.TextToFind;
            this.Scope = this.lastOptions.Scope;
            this.SelectionScope = this.lastOptions.SelectionScope;
            this.IdentifierScope = this.lastOptions.IdentifierScope;
            this.CaseSensitive = this.lastOptions.CaseSensitive;
            this.WholeWordsOnly = this.lastOptions.WholeWordsOnly;
            this.JumpToResult = this.lastOptions.JumpToResult;
            // Released after copying. A later Initialize call would dereference null.
            this.lastOptions = null;
        }

        public ICommand ApplyCommand { get; }
    }
}
