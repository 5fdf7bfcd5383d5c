/*
 * Wraps one design change item as a pull-dialog row, exposing its acceptance, warning and status
 * state for binding, and reports edits back to the owning PullViewModel. Most read-only properties
 * are derived from ChangeData plus the download-failure flag, and each setter raises notifications
 * for the properties that depend on it. For an MBA added-PCB change, the constructor tries to take
 * a PCB path from a matching child of the current design. When no path is found, the user can pick
 * a path or a variant. Either choice goes to the parent together with the ManagedProjectGuid of
 * the first change, when that change wraps an IMbaPartPcb. UpdateByDesignData later attaches the
 * downloaded design data and builds the variant list.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design.Changes;
using Melnotro.Designer.Mechatronic.Contracts.Mecad;
using Melnotro.Designer.Mechatronic.Core.Interfaces;
using Melnotro.Designer.Mechatronic.Core.Mba;
using Melnotro.Designer.Mechatronic.Plugin.Common.Properties;
using Melnotro.Designer.Mechatronic.Plugin.Infrastructure;
using Melnotro.Designer.Mechatronic.Plugin.Local;
using Melnotro.Designer.Mechatronic.Plugin.Plugin;
using Melnotro.Designer.Mechatronic.UI2;
using Melnotro.Designer.Mechatronic.UI2.ViewModels;
using System;
using System.Collections.Generic;
// ReSharper disable All
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace Melnotro.Designer.Mechatronic.Plugin.ViewModels;

public class ChangeItemViewModel : ViewModelBase
{
    private readonly PullViewModel pullViewModel;
    private readonly UserActionsData userActionsData;
    private readonly IHostingEnvironmentService hostingEnvironmentService;
    private bool selected;
    private bool detailsShown;
    private string comment;
    private string pcbPath;
    private ObservableCollection<VariantVM> variants;
    private VariantVM selectedVariant;
    private bool isDesignDataDownloadFailed;

    public DesignChangeItemsViewModel ChangeData { get; }

    public string ObjectName => ChangeData.ObjectName;

    public string ObjectType => ChangeData.ObjectType;

    public string ChangeType => ChangeData.ChangeType;

    /// <summary>
    /// A failed design data download makes the item invalid and read-only whatever ChangeData says,
    /// which is why the IsDesignDataDownloadFailed setter raises notifications for both.
    /// </summary>
    public bool IsInvalid => ChangeData.IsInvalid || IsDesignDataDownloadFailed;

    public bool IsReadonly => ChangeData.IsReadonly || IsDesignDataDownloadFailed;

    public bool NotAcceptedByDefault => ChangeData.NotAcceptedByDefault;

    public bool IsSelected
    {
        get => selected;
        set
        {
            if (selected == value) { return; }
            selected = value;
            OnPropertyChanged("IsSelected");
        }
    }

    public bool DetailsShown
    {
        get => detailsShown;
        set
        {
            if (detailsShown == value) { return; }
            detailsShown = value;
            OnPropertyChanged("DetailsShown");
        }
    }

    /// <summary>
    /// The value lives on ChangeData rather than in a field. A real change also refreshes
    /// NotAccepted and ShowRejectReasonInput, which derive from it, and passes the new state to the
    /// parent.
    /// </summary>
    public bool Accepted
    {
        get => ChangeData.Accepted;
        set
        {
            if (value == ChangeData.Accepted) { return; }
            ChangeData.Accepted = value;
            OnPropertyChanged("Accepted");
            OnPropertyChanged("NotAccepted");
            OnPropertyChanged("ShowRejectReasonInput");
            pullViewModel.OnItemAcceptedStateChanged(value);
        }
    }

    /// <summary>
    /// The reject-reason input appears only for a rejected, editable item, and only when the parent
    /// reports advanced history as both supported and licensed.
    /// </summary>
    public bool ShowRejectReasonInput => NotAccepted && pullViewModel.AdvancedHistorySupported && pullViewModel.AdvancedHistoryLicensed && !IsReadonly;

    public bool NotAccepted => !ChangeData.Accepted;

    /// <summary>
    /// Combines the ChangeData flags with two local MBA checks: a PCB path that is still needed, or
    /// the removal of a part body.
    /// </summary>
    public bool HasWarnings => (ChangeData.ConstraintsViolation) || ChangeData.HasWarnings || IsMissingMbaPcbPath || IsRemoveMbaPartBodyChange;
    /// <summary>
    /// True only when the constructor found no matching PCB path and none has been set since.
    /// </summary>
    public bool IsMissingMbaPcbPath => IsSelectPcbPathAvailable && string.IsNullOrEmpty(pcbPath);

    public bool IsRemoveMbaPartBodyChange
    {
        get
        {
            // Only the first change is inspected, and it counts only when it removes an MBA object
            // of kind Part.
            var mbaChange = ChangeData.Changes.FirstOrDefault();
            return mbaChange is { ChangeType: DataChangeType.RemoveObject } && mbaChange?.MbaObject?.ObjectKind == MbaObjectKind.Part;
        }
    }

    /// <summary>
    /// Checks run in priority order and the first match wins, so a failed download hides any
    /// ChangeData warning message. Null means no tooltip.
    /// </summary>
    public string Tooltip
    {
        get
        {
            if (IsDesignDataDownloadFailed)
            {
                return LocalizedStrings.ErrorPcbWasNotPushedFromEcad;
            }

            if (ChangeData.IsInvalid || ChangeData.HasWarnings)
            {
                return ChangeData.WarningMessage;
            }

            if (ChangeData.ConstraintsViolation)
            {
                var mbaChange = ChangeData.Changes.FirstOrDefault();
                if (mbaChange is not null)
                {
                    // Harness connection points and wires get a message naming the MBA object; any
                    // other constraint violation uses the generic text.
                    if (mbaChange.ObjectType == DataChangeObjectType.MbaHarnessConnectionPoint ||
                        mbaChange.ObjectType == DataChangeObjectType.MbaHarnessWire)
                    {
                        return string.Format(LocalizedStrings.WarningConstraintViolationForMbaObject, mbaChange.MbaObject.Name);
                    }
                }
                return LocalizedStrings.ComponentWasMovedHoweverThereAreConstraints;
            }

            if (IsMissingMbaPcbPath)
            {
                return LocalizedStrings.TooltipMbaSpecifyPcbPath;
            }

            if (IsRemoveMbaPartBodyChange)
            {
                return LocalizedStrings.WarningOnlyEnclosureReferenceWillBeRemoved;
            }

            return null;
        }
    }

    public bool HasDetails => ChangeData.HasDetails;

    public List<DesignChangeItemsViewModel.ComponentTypePropChange> ComponentTypePropChanges => ChangeData.ComponentTypePropChanges;

    public string Comment
    {
        get => comment;
        set
        {
            if (comment != value)
            {
                comment = value;
                OnPropertyChanged("Comment");
                // Re-sends the unchanged acceptance state so the parent also reacts to the edited
                // comment.
                pullViewModel.OnItemAcceptedStateChanged(Accepted);
            }
        }
    }

    public string PcbPath
    {
        get => pcbPath;
        set
        {
            // Setting a path clears the missing-path warning and hides variant selection, so
            // status, variant availability and tooltip are refreshed as well.
            if(pcbPath != value)
            {
                pcbPath = value;
                OnPropertyChanged(nameof(PcbPath));
                OnPropertyChanged(nameof(ChangeStatus));
                OnPropertyChanged(nameof(IsSelectVariantAvailable));
                OnPropertyChanged(nameof(Tooltip));
            }
        }
    }

    public ObservableCollection<VariantVM> Variants
    {
        get => variants;
        set
        {
            if (variants != value)
            {
                variants = value;
                OnPropertyChanged(nameof(Variants));
            }
        }
    }

    public VariantVM SelectedVariant
    {
        get => selectedVariant;
        set
        {
            if (selectedVariant != value)
            {
                selectedVariant = value;

                // The parent status is refreshed first. The variant is forwarded with the first
                // change's ManagedProjectGuid only when that change wraps an IMbaPartPcb.
                pullViewModel.UpdateStatus();

                var change = ChangeData.Changes.FirstOrDefault();
                var mbaInput = change?.MbaObject as IMbaPartPcb;

                if (mbaInput is not null)
                {
                    pullViewModel.UpdateMbaChangesByManagedProjectGuidWithSelectedVariant(mbaInput.ManagedProjectGuid, selectedVariant);
                }

                OnPropertyChanged(nameof(SelectedVariant));
            }
        }
    }

    /// <summary>
    /// Assigning through the property runs its side effects only when the variant differs, while
    /// the extra notification and status refresh here run on every call.
    /// </summary>
    public void SetSelectedVariant(VariantVM variant)
    {
        SelectedVariant = variant;
        OnPropertyChanged(nameof(SelectedVariant));
        pullViewModel.UpdateStatus();
    }

    public bool IsChangeCanBeApplied => !IsSelectVariantRequired;

    /// <summary>
    /// Index 0 is the no-variant placeholder, so it counts as not chosen. For example, with no PCB
    /// path and four entries, selecting index 0 makes IsChangeCanBeApplied false, and selecting
    /// index 1 makes it true.
    /// </summary>
    private bool IsSelectVariantRequired => IsSelectVariantAvailable && (SelectedVariant == null || Variants.IndexOf(SelectedVariant) < 1);

    public bool IsSelectPcbPathAvailable { get; }

    /// <summary>
    /// Once UpdateByDesignData has seen at least one variant, the list holds two placeholders plus
    /// the real variants, so the count check passes whenever variants exist.
    /// </summary>
    public bool IsSelectVariantAvailable => string.IsNullOrEmpty(PcbPath) && Variants != null && Variants.Count > 1;

    public ChangeStatuses ChangeStatus
    {
        get
        {
            if (IsInvalid) return ChangeStatuses.Invalid;
            if (HasWarnings) return ChangeStatuses.HasWarnings;
            return ChangeStatuses.OK;
        }
    }

    public bool IsDesignDataDownloadFailed
    {
        get => isDesignDataDownloadFailed;
        set
        {
            if (isDesignDataDownloadFailed == value) return;

            isDesignDataDownloadFailed = value;

            OnPropertyChanged(nameof(IsDesignDataDownloadFailed));
            OnPropertyChanged(nameof(IsReadonly));
            OnPropertyChanged(nameof(IsInvalid));
            OnPropertyChanged(nameof(ChangeStatus));
            OnPropertyChanged(nameof(Tooltip));
        }
    }

    public ICommand SelectPcbPathCommand { get; }

    public ChangeItemViewModel(PullViewModel pullViewModel, DesignChangeItemsViewModel change, UserActionsData userActionsData, IHostingEnvironmentService hostingEnvironmentService)
    {
        ChangeData = change;
        this.pullViewModel = pullViewModel;
        this.userActionsData = userActionsData;
        this.hostingEnvironmentService = hostingEnvironmentService;
        SelectPcbPathCommand = new SimpleCommand(SelectPcbPath);

        // Runs only for an MBA added-PCB change. It looks for a PcbPart child of the current MBA
        // design whose ManagedProjectGuid matches the first change's, ignoring case, and takes its
        // document path.
        if (pullViewModel.IsMbaAddedPcbChange(ChangeData))
        {
            // When the current design is not MBA data the constructor stops here, leaving
            // IsSelectPcbPathAvailable false and the path unset.
            if (userActionsData.CurrentDesign is not IMbaDesignData mbaData) return;
            var inputVariant = ChangeData.Changes.First().MbaObject as IMbaPartPcb;
            var deviceChildren = mbaData.Children.Where(o => o.ObjectKind == MbaObjectKind.PcbPart);
            foreach (var deviceChild in deviceChildren)
            {
                if (deviceChild is MbaPartPcb partPcb && inputVariant.ManagedProjectGuid.Equals(partPcb.ManagedProjectGuid, StringComparison.OrdinalIgnoreCase))
                {
                    PcbPath = partPcb.DocumentPath;
                    break;
                }
            }

            // The user is offered path selection only when no matching child supplied a path.
            IsSelectPcbPathAvailable = string.IsNullOrEmpty(PcbPath);
        }
    }

    public void SelectPcbPath()
    {
        // Path picking is blocked while the parent preview runs, and a returned path equal to the
        // current one changes nothing.
        if (pullViewModel.IsPreviewRunning) return;
        
        var path = hostingEnvironmentService.GetPathToPcbAssembly();
        if (path != PcbPath)
        {
            PcbPath = path;
            if (ChangeData.Changes.FirstOrDefault()?.MbaObject is IMbaPartPcb mbaPartPcb)
                pullViewModel.UpdateMbaChangesByManagedProjectGuidWithPcbPath(mbaPartPcb.ManagedProjectGuid, PcbPath);
        }
    }

    /// <summary>
    /// A null designData marks the item rejected and failed, then falls through to the
    /// empty-variant branch, which attaches null to every change.
    /// </summary>
    public void UpdateByDesignData(IDesignData designData)
    {
        if (designData is null)
        {
            Accepted = false;
            IsDesignDataDownloadFailed = true;
        }

        // With no variants the list is left as it was; the changes still get the design data
        // and availability is raised.
        var variants = designData?.Variants?.Variants?.ToList() ?? [];
        if (!variants.Any())
        {
            UpdateChangesByDesignData(designData);
            OnPropertyChanged("IsSelectVariantAvailable");
            return;
        }

        // The list starts with a no-variant placeholder at index 0 and a default placeholder at
        // index 1, then one entry per design variant. For example, two design variants give four
        // entries, with the real ones at indexes 2 and 3.
        var list = new List<VariantVM>();
        var noVariantVmItem = new VariantVM(null) { IsNoVariant = true };
        list.Add(noVariantVmItem);
        var defaultVariantVmItem = new VariantVM(null);
        list.Add(defaultVariantVmItem);
        list.AddRange(variants.Select(variant => new VariantVM(variant)));

        Variants = new ObservableCollection<VariantVM>(list);
        if (Variants.Any())
        {
            // Starting on the no-variant entry keeps IsSelectVariantRequired true until the user
            // picks index 1 or higher, unless a PCB path is set.
            SelectedVariant = noVariantVmItem;
        }

        ChangeData.Changes.ForEach(c =>
        {
            c.DesignData = designData;
        });
        
        OnPropertyChanged("IsSelectVariantAvailable");
    }

    /// <summary>
    /// Attaches the same design data to every change in ChangeData. A null value also marks the
    /// item rejected and failed.
    /// </summary>
    public void UpdateChangesByDesignData(IDesignData designData)
    {
        if (designData is null)
        {
            Accepted = false;
            IsDesignDataDownloadFailed = true;
        }

        ChangeData.Changes.ForEach(c =>
        {
            c.DesignData = designData;
        });
    }

    /// <summary>
    /// One line per underlying change, joined with the platform newline.
    /// </summary>
    public override string ToString()
    {
        return string.Join(Environment.NewLine, ChangeData.Changes.Select(c => c.ToString()));
    }
}
