/*
 * Dialog view model for choosing which parts are visible. The constructor turns every entry in
 * allParts into a row that is checked when its id appears in selected. Apply returns the ids of
 * the checked rows in list order. A null or empty selection checks every row, and an empty choice
 * comes back as null. Null therefore means "all parts" both going in and coming out.
 */
using Melnotro.Controls.Wpf;
using Melnotro.Designer.PcbDrawing.Contracts;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using ICommand = System.Windows.Input.ICommand;

namespace Melnotro.Designer.PcbDrawing.Implementation.UI.Dialogs.ViewModels
{
    public class SelectMbaPartsViewModel : BaseDialogViewModel<int[]>
    {
        public override Size DefaultWindowSize => new Size() { Width = 500, Height = 450 };

        public ObservableCollection<MbaPartViewModel> Parts { get; } =
            new ObservableCollection<MbaPartViewModel>();

        public SelectMbaPartsViewModel(int[] selected, IEnumerable<MbaPartInfo> allParts)
        {
            this.ApplyCommand = new SimpleCommand(ApplyCommandExecute);

            this.Parts.Clear();
            this.Parts.AddRange(allParts.Select(info => new MbaPartViewModel(info.Caption, info.Id, this.IsPartVisible(info.Id, selected))));
        }

        private bool IsPartVisible(int id, int[] visible)
        {
            // A null or empty array means no filter. For example, selected = [] marks every part
            // visible, while selected = [2, 5] marks only ids 2 and 5.
            if (visible == null || visible.Length == 0)
                return true;

            return visible.Any(visibleId => id == visibleId);
        }

        public override void Dispose()
        {
        }

        public override void Initialize()
        {
        }

        public ICommand ApplyCommand { get; }

        private void ApplyCommandExecute()
        {
            var ids = this.Parts.Where(x => x.Visible).Select(y => y.Id).ToArray();

            if (ids.Length > 0)
            {
                this.Result = ids;
            }
            else
            {
                // No checked rows gives a null Result, not an empty array. If that is passed back
                // in as selected, the next dialog checks every part.
                this.Result = null;
            }

            this.ApplyAction?.Invoke();
        }
    }
}
