using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.PcbDrawing.Contracts;
using ViewModelBase = Melnotro.Controls.Wpf.Dialogs.ViewModelBase;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    /// <summary>
    /// Tool bar of the sheet properties page: where sheet changes apply (the current page or the whole
    /// document). The choice is kept in the preferences, so the next page opens with it.
    /// </summary>
    public class SheetPropertiesToolBar : ViewModelBase
    {
        private readonly IPreferencesService preferencesService;

        public SheetPropertiesToolBar(IPreferencesService preferencesService)
        {
            this.preferencesService = preferencesService;
        }

        public event EventHandler SheetScopeChanged;

        public IEnumerable<SheetPropertyApplicationScope> SheetScopes { get; } =
            Enum.GetValues(typeof(SheetPropertyApplicationScope)).Cast<SheetPropertyApplicationScope>().ToArray();

        public SheetPropertyApplicationScope SheetScope
        {
            get => preferencesService.SheetPropertyScope;
            set
            {
                if (preferencesService.SheetPropertyScope == value)
                {
                    return;
                }

                preferencesService.SheetPropertyScope = value;
                OnPropertyChanged(nameof(SheetScope));
                SheetScopeChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
