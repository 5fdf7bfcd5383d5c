/*
 * Dialog view model that steps through a precomputed list of search hits. Initialize jumps to the
 * start index. The Prev and Next commands call JumpToResult with CurIndex minus or plus one.
 * JumpToResult checks the bounds and asks the imported ITextSearchService to show the hit. Only
 * when that succeeds does it store the returned description and the new index. The CurIndex setter
 * then raises change notifications for the index, the position text and the description. The
 * service is filled by an Import attribute, so composition has to happen before Initialize runs.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics;
using System.Windows.Input;
using ICommand = System.Windows.Input.ICommand;
using Melnotro.Controls.Wpf;

namespace Melnotro.Designer.PcbDrawing.Implementation.UI.Dialogs.ViewModels
{
    public class FindTextResultViewModel : BaseDialogViewModel<Object>
    {
        private readonly int startIndex;
        private readonly string textToFind;
        /// <summary>
        /// -1 means no hit has been shown yet. In that state ItemIndex reads "Item : 0/N" and Prev
        /// is disabled.
        /// </summary>
        private int curIndex = -1;
        private readonly List<Tuple<DrawingDocumentItem, IElementItem>> results;

        [Import]
        private ITextSearchService textSearchService;

        private string itemDescription;
        private ICommand findPrevCommand;
        private ICommand findNextCommand;

        public override Size DefaultWindowSize { get; } = new Size(400, 150);

        public FindTextResultViewModel(string textToFind, 
            List<Tuple<DrawingDocumentItem, IElementItem>> results, int startIndex)
        {
            this.results = results;
            this.startIndex = startIndex;
            this.textToFind = textToFind;
        }

        public string TextToFind
        {
            get
            {
                return this.textToFind;
            }
        }

        public string ItemDescription
        {
            get
            {
                return this.itemDescription;
            }
        }

        public string ItemIndex
        {
            get
            {
                // One-based position text. For example, curIndex 2 with 5 results gives "Item :
                // 3/5".
                return $"Item : {this.curIndex + 1}/{this.results.Count}";
            }
        }

        public int CurIndex
        {
            get
            {
                return this.curIndex;
            }
            set
            {
                // Assigning the current index again raises no notifications.
                if (this.curIndex != value)
                {
                    this.curIndex = value;
                    this.OnPropertyChanged("CurIndex");
                    this.OnPropertyChanged("ItemIndex");
                    this.OnPropertyChanged("ItemDescription");
                }
            }
        }

        public ICommand FindPrevCommand
        {
            get
            {
                return this.findPrevCommand ?? (this.findPrevCommand = new RelayCommand<object>(o => { this.JumpToResult(this.CurIndex - 1); }, o => { return this.CanJumpToPrevResult(); }));
            }
        }

        public ICommand FindNextCommand
        {
            get
            {
                return this.findNextCommand ?? (this.findNextCommand = new RelayCommand<object>(o => { this.JumpToResult(this.CurIndex + 1); }, o => { return this.CanJumpToNextResult(); }));
            }
        }

        private void JumpToResult(int index)
        {
            // A start index or step outside the list leaves the index and description unchanged.
            if (index < 0 || index >= this.results.Count)
            {
                return;
            }

            string resDescription;

            bool result = this.textSearchService.JumpToResult(this.results[index], out resDescription);

            // A failed jump keeps the previous index and description, so the dialog still shows
            // the last hit that succeeded.
            if (!result)
            {
                return;
            }

            // The description is written before CurIndex changes, so the ItemDescription
            // notification raised by the setter already sees the new text.
            this.itemDescription = resDescription;
            this.CurIndex = index;
        }

        private bool CanJumpToPrevResult()
        {
            // Disabled on the first hit and also while curIndex is still -1.
            return this.CurIndex > 0;
        }

        private bool CanJumpToNextResult()
        {
            // With 3 results this is enabled for indexes -1, 0 and 1 and disabled at 2. An empty
            // list gives -1 < -1, which is false.
            return this.CurIndex < this.results.Count - 1;
        }


        public override void Dispose()
        {
            this.textSearchService = null;
        }

        public override void Initialize()
        {
            this.JumpToResult(this.startIndex);
        }
    }
}
