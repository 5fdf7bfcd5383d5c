/*
 * Backs the property panel for board views: getters read the shared Model, and setters push edits
 * through ExecutePropertyChangeCommand before raising the matching change notification for
 * bindings. The protected constructor sets up group state from the composition service. The
 * parameterless one leaves StateGroups null and takes its scale list from the imported standard
 * values service. The list of rotation values is built on first read and then reused.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Preferences;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels;

public class BoardPropertiesViewModelBase<T> : ElementItemCollectionViewModel<T> where T : BoardViewBase
{
    [Import]
    private IStandardValuesService standardValuesService;

    public BoardPropertiesViewModelBase()
    {
    }

    protected BoardPropertiesViewModelBase(
        IMeasurementUnitConversionsProvider unitsConversionsProvider,
        IComponentCompositionService componentCompositionService,
        IDrawingDocumentUI ui,
        PropertiesEditingUiMode uiMode = PropertiesEditingUiMode.ObjectProperties)
        : base(unitsConversionsProvider, componentCompositionService, ui, uiMode)
    {
        // The key is the runtime type name, so each derived view model keeps its own group states;
        // a null composition service passes a null group service instead of throwing.
        StateGroups = new StateGroupCollection(GetType().Name, componentCompositionService?.Resolve<IViewGroupService>());
    }

    /// <summary>
    /// The expanded/collapsed state of the panel's groups, kept per view model kind (null without composition).
    /// </summary>
    public StateGroupCollection StateGroups { get; }

    private IEnumerable<object> orthogonalRotationItems;

    public IEnumerable<object> OrthogonalRotationItems =>
        orthogonalRotationItems ?? (orthogonalRotationItems = typeof(OrthogonalRotation).GetEnumValues().Cast<object>());

    public IEnumerable<Scale> StandardViewScaleItems => standardValuesService.StandardViewScales;

    public bool UseCustomScale
    {
        get { return Model.UseCustomScale; }
        set
        {
            ExecutePropertyChangeCommand("UseCustomScale", value);
            // The model is read after the command, so the copy runs only when custom scale ended
            // up off; each selected item's CustomScale then takes its current Scale value, e.g. a
            // Scale of 0.5 leaves CustomScale at 0.5.
            if (!Model.UseCustomScale)
            {
                foreach (var item in Items.OfType<T>())
                {
                    item.CustomScale = item.Scale.Value;
                }
            }
            OnPropertyChanged("UseCustomScale");
        }
    }

    public double CustomScale
    {
        get { return Model.CustomScale; }
        set
        {
            // Accepts 1/16 to 16 inclusive; a value such as 20 or 0.05 is dropped with no command
            // and no notification.
            if (value >= 0.0625
                && value <= 16d)
            {
                ExecutePropertyChangeCommand("CustomScale", value);
                OnPropertyChanged("CustomScale");
            }
        }
    }

    public bool EnabledFontButtonEdit => Model.Title.IsShow && !Model.Title.UseDocumentFont;

    protected override void OnPropertyValuesChanged(PropertyChangedEventArgs e)
    {
        base.OnPropertyValuesChanged(e);
        // The font button state depends on Title fields, which change through this general
        // value-changed path, so it is re-announced on every such change.
        OnPropertyChanged("EnabledFontButtonEdit");
    }
}
