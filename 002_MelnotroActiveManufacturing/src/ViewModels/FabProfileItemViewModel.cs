/*
 * Wraps one fabrication-profile choice for a selection list. The choice is either a specific
 * profile picked manually or one of two automatic modes. The constructor fixes the mode, the
 * profile and a display name, and none of them change afterwards.
 */
namespace Melnotro.ActiveManufacturing.ViewModels
{
    using Melnotro.ActiveManufacturing.Properties;
    using Melnotro.Data.XLibraries.ActiveManufacturingLibrary;

    using System;

    public class FabProfileItemViewModel : ViewModelBase
    {
        public FabProfileItemViewModel(EAmfProfileSelectionMode selectionMode, IAmfFabProfile fabProfile)
        {
            this.SelectionMode = selectionMode;
            this.FabProfile = fabProfile;

            // Only Manual mode needs a profile, because its display name is read from it; the
            // automatic modes accept a null profile.
            if (this.SelectionMode == EAmfProfileSelectionMode.Manual && fabProfile == null)
            {
                throw new ArgumentNullException(nameof(fabProfile));
            }

            // A selection mode not listed here leaves DisplayName null, since the switch has no
            // default branch.
            switch (this.SelectionMode)
            {
                case EAmfProfileSelectionMode.Manual:
                    this.DisplayName = fabProfile.DisplayName;
                    break;
                case EAmfProfileSelectionMode.AutoFastest:
                    this.DisplayName = Resources.FabProfileItem_AutoFastest;
                    break;
                case EAmfProfileSelectionMode.AutoCheapest:
                    this.DisplayName = Resources.FabProfileItem_AutoCheapest;
                    break;
            }
        }

        public EAmfProfileSelectionMode SelectionMode { get; }

        public IAmfFabProfile FabProfile { get; }

        public string DisplayName { get; }
    }
}
