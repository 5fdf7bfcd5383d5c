/*
 * Gives document-item factories their shared setup. The constructor stores the composition service
 * and at once satisfies this factory's own imports through it. CreatePropertiesViewModel then
 * builds a TViewModel by reflection, passing in the units provider, that same composition service,
 * the UI and the mode. Subclasses only have to report which item type they serve.
 */
#nullable enable
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.DocumentFactory;
using Melnotro.Designer.PcbDrawing.Interfaces.Editing.Properties;
using System;
using Melnotro.Designer.PcbDrawing.Interfaces.UI;

#nullable disable
namespace Melnotro.Designer.PcbDrawing.Implementation.DocumentFactories;

public abstract class BaseDocumentFactory<TViewModel> : IDocumentFactory where TViewModel : IPropertiesViewModel
{
  protected readonly IComponentCompositionService ComponentCompositionService;

  public abstract DrawingDocumentItemType DocumentItemType { get; }

  protected BaseDocumentFactory(IComponentCompositionService componentCompositionService)
  {
    this.ComponentCompositionService = componentCompositionService;
    this.ComponentCompositionService.SatisfyImportsOnce(this);
  }

  public virtual IPropertiesViewModel CreatePropertiesViewModel(
    IMeasurementUnitConversionsProvider unitsConversionsProvider,
    IDrawingDocumentUI ui,
    PropertiesEditingUiMode uiMode = PropertiesEditingUiMode.ObjectProperties)
  {
    // TViewModel needs a public constructor that takes these four arguments in exactly this order.
    // Without one, Activator.CreateInstance throws at run time, and the compiler cannot catch it.
    return (IPropertiesViewModel)Activator.CreateInstance(typeof (TViewModel), unitsConversionsProvider, this.ComponentCompositionService, ui, uiMode);
  }

  /// <summary>
  /// These factories' kinds have no WinForms page, so they make no defaults editor for the options
  /// page; BaseDocumentFactory&lt;TUi, TViewModel&gt; makes one of its TUi.
  /// </summary>
  public virtual IPrimitiveDefaultsEditingUI CreatePrimitiveDefaultsEditingUi(IPropertiesViewModel viewModel)
  {
    return null;
  }
}
