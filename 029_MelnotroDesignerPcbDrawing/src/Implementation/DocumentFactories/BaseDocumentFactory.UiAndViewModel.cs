/*
 * Generic base for document factories that builds property-editing UIs and view models by
 * reflection from its two type parameters. The constructor stores the composition service and
 * passes the instance to SatisfyImportsOnce. TViewModel is created with the units provider,
 * composition service, document UI and mode. TUi is created with the composition service and the
 * view model. The same TUi creation serves both the properties UI and the primitive-defaults UI.
 */
namespace Melnotro.Designer.PcbDrawing.Implementation.DocumentFactories
{
    using System;
    using Contracts;
    using Interfaces.DocumentFactory;
    using Interfaces.Editing.Properties;

    public abstract class BaseDocumentFactory<TUi, TViewModel> : IDocumentFactory
        where TUi : IPropertiesEditingUI, IPrimitiveDefaultsEditingUI
        where TViewModel : IPropertiesViewModel
    {
        protected readonly IComponentCompositionService ComponentCompositionService;

        public abstract DrawingDocumentItemType DocumentItemType { get; }

        protected BaseDocumentFactory(IComponentCompositionService componentCompositionService)
        {
            this.ComponentCompositionService = componentCompositionService;

            // This runs in the base constructor, so it happens before the body of any derived
            // factory's constructor executes.
            this.ComponentCompositionService.SatisfyImportsOnce(this);
        }

        public virtual IPropertiesEditingUI CreatePropertiesEditingUi(IPropertiesViewModel viewModel)
        {
            return CreateEditingUi(viewModel);
        }

        public virtual IPrimitiveDefaultsEditingUI CreatePrimitiveDefaultsEditingUi(IPropertiesViewModel viewModel)
        {
            return CreateEditingUi(viewModel);
        }

        public virtual IPropertiesViewModel CreatePropertiesViewModel(
            IMeasurementUnitConversionsProvider unitsConversionsProvider,
            IDrawingDocumentUI ui,
            PropertiesEditingUiMode uiMode = PropertiesEditingUiMode.ObjectProperties)
        {
            // Activator.CreateInstance needs a public TViewModel constructor accepting these four
            // arguments in this order. Without one it fails at run time with
            // MissingMethodException.
            return (TViewModel)Activator.CreateInstance(typeof(TViewModel), unitsConversionsProvider, this.ComponentCompositionService, ui, uiMode);
        }

        private TUi CreateEditingUi(IPropertiesViewModel viewModel)
        {
            // TUi likewise needs a public constructor taking the composition service and then the
            // view model.
            return (TUi)Activator.CreateInstance(typeof(TUi), this.ComponentCompositionService, viewModel);
        }
    }
}
