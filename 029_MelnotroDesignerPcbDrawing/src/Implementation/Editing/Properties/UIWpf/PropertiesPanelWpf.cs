/*
 * Shows properties in a WinForms control that hosts a WPF presenter through an ElementHost, either
 * for the selected drawing items or, when nothing is selected, for the document itself.
 * UpdateSource is the entry point: it compares the new selection and document with the current
 * ones, clears the old content, then builds a view model through the factory or document-options
 * path. The view model is paired with a WPF control made from an embedded DataTemplate and bound
 * through DataContext, and binding is deferred to the control's Loaded event if its visual tree is
 * not built yet. The [Import] services are not assigned here, so composition must fill them before
 * UpdateSource runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using System.Windows.Markup;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Interfaces.Editing.Properties;
using Melnotro.Designer.PcbDrawing.Interfaces.DocumentFactory;
using DXP;
using WpfUserControl = System.Windows.Controls.UserControl;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.UIWpf
{
    public partial class PropertiesPanelWpf : UserControl, IPropertiesPanel
    {
        /// <summary>
        /// Shown in place of a count when the selected items do not all share one ItemType, and no
        /// property content is displayed then.
        /// </summary>
        private const string DiffObjectSelectionMsg = "Different object types selected";
        private readonly PanelPropertiesPresenter panelPropertiesPresenter;

        private IEnumerable<DrawingDocumentItem> items;
        private IPropertiesViewModel propertiesViewModel;
        private DrawingDocumentOptionsViewModel documentViewModel;

        // Backing fields for MEF imports
        [Import]
        private IDocumentFactoryService documentFactoryService;

        [Import]
        private IComponentCompositionService componentCompositionService;

        [Import]
        private IDrawingDocumentUiService drawingDocumentUiService;

        [Import]
        private IHostingInteractionService hostingInteractionService;

        /// <summary>
        /// Keyed by each template's DataType and looked up with a view model's runtime Type;
        /// created lazily on the first GetPropertiesControl call. A non-null view model always went
        /// through SetContent, so the view-model setters can assume the cache exists.
        /// </summary>
        private Dictionary<object, WpfUserControl> controlsCache;
        /// <summary>
        /// Model waiting for a control's Loaded event because its visual tree was empty;
        /// HandleLoaded reads it at load time, so the most recent model wins.
        /// </summary>
        private object currentViewModel;

        public PropertiesPanelWpf()
        {
            InitializeComponent();
            panelPropertiesPresenter = new PanelPropertiesPresenter();
            HostPanelProperties.Child = panelPropertiesPresenter;
        }

        public void ClearContent()
        {
            DocumentViewModel = null;
            PropertiesViewModel = null;
            panelPropertiesPresenter.DataContext = null;
            panelPropertiesPresenter.PanelPropertiesContent.Content = null;
            panelPropertiesPresenter.ToolBar = null;
            panelPropertiesPresenter.ObjectCount = 0;
        }

        // IPropertiesPanel
        public Control HostPanel => this;

        // IPropertiesPanel
        public IEnumerable<DrawingDocumentItem> Items => items;

        // IPropertiesPanel
        public DrawingDocument Document { get; private set; }

        /// <summary>
        /// Replacing the view model first unbinds the old one from its cached control and only then
        /// disposes it, so the UI never stays bound to a disposed object; assigning the same
        /// instance does nothing.
        /// </summary>
        public IPropertiesViewModel PropertiesViewModel 
        {
            get => propertiesViewModel;
            private set
            {
                if (propertiesViewModel == value)
                    return;

                if (propertiesViewModel != null)
                {
                    if (controlsCache.TryGetValue(propertiesViewModel.GetType(), out var control))
                        InternalSetViewModel(control, null);
                    (propertiesViewModel as IDisposable)?.Dispose();
                }

                propertiesViewModel = value;
            }
        }

        // IPropertiesPanel
        public void ReceiveDxpNotification(INotification notification)
        {
            PropertiesViewModel?.ReceiveDxpNotification(notification);
        }

        public DrawingDocumentOptionsViewModel DocumentViewModel
        {
            get => documentViewModel;
            private set
            {
                if (documentViewModel == value)
                    return;

                if (documentViewModel != null)
                {
                    if (controlsCache.TryGetValue(documentViewModel.GetType(), out var control))
                        InternalSetViewModel(control, null);
                    documentViewModel.Dispose();
                }

                documentViewModel = value;
            }
        }

        /// <summary>
        /// Turns every matching embedded resource into a reusable WPF control: each resource is
        /// parsed as XAML, and only results that are DataTemplates are kept; empty resources and
        /// other XAML roots are skipped.
        /// </summary>
        private void BuildDictionaryByAssembly()
        {
            var assembly = Assembly.GetExecutingAssembly();
            foreach (var wpfTemplateResource in GetWpfTemplateResources(assembly))
            {
                using (var stream = assembly.GetManifestResourceStream(wpfTemplateResource))
                using (var reader = new StreamReader(stream))
                {
                    var templateAsString = reader.ReadToEnd();
                    if (!string.IsNullOrEmpty(templateAsString))
                    {
                        if (XamlReader.Parse(templateAsString) is DataTemplate dataTemplate)
                        {
                            var usercontrol = new WpfUserControl { ContentTemplate = dataTemplate };
                            // Dictionary.Add throws if two templates declare the same DataType.
                            controlsCache.Add(dataTemplate.DataType, usercontrol);
                        }
                    }
                }
            }
        }

        private List<string> GetWpfTemplateResources(Assembly assembly)
        {
            return assembly.GetManifestResourceNames()
                .Where(r => r.Contains("PropertiesViewModelTemplate")).ToList();
        }

        private WpfUserControl GetPropertiesControl(Type viewModelType)
        {
            if (controlsCache == null)
            {
                controlsCache = new Dictionary<object, WpfUserControl>();
                BuildDictionaryByAssembly();
            }
            // The indexer throws KeyNotFoundException when no template was found for the view
            // model type.
            return controlsCache[viewModelType];
        }

        /// <summary>
        /// Unsubscribes only once a pending model exists, so a Loaded event that fires while
        /// currentViewModel is null leaves the handler attached for a later load.
        /// </summary>
        private void HandleLoaded(object sender, RoutedEventArgs e)
        {
            if (sender is WpfUserControl innerControl && currentViewModel != null)
            {
                innerControl.Loaded -= HandleLoaded;
                InternalSetViewModel(innerControl, currentViewModel);
            }
        }

        /// <summary>
        /// Expects the template to have produced control → first child → first child as a
        /// FrameworkElement; returns false while that tree is missing so the caller can retry
        /// later. Passing null clears both DataContexts, which the view-model setters use to detach
        /// before disposing.
        /// </summary>
        private bool InternalSetViewModel(WpfUserControl control, object model)
        {
            if (VisualTreeHelper.GetChildrenCount(control) <= 0)
                return false;
            
            var innerControl = VisualTreeHelper.GetChild(control, 0);
            if (VisualTreeHelper.GetChildrenCount(innerControl) <= 0)
                return false;

            if (VisualTreeHelper.GetChild(innerControl, 0) is not FrameworkElement viewModels)
                return false;

            control.DataContext = model;
            viewModels.DataContext = model;
            // Enabled when there is no document, otherwise only when the license check passes for
            // the document's kind.
            control.IsEnabled = Document == null || hostingInteractionService.IsAdLicenseValid(Document.DocumentKind);
            return true;
        }

        private void SetViewModel(WpfUserControl control, object model)
        {
            // UpdateLayout gives the template a chance to be applied immediately; if the tree is
            // still empty, binding waits for Loaded.
            if (VisualTreeHelper.GetChildrenCount(control) == 0)
                control.UpdateLayout();

            if (!InternalSetViewModel(control, model))
            {
                currentViewModel = model;
                control.Loaded += HandleLoaded;
            }
        }

        private void ShowItem(IEnumerable<DrawingDocumentItem> documentItems)
        {
            if (documentItems != null)
            {
                // materialize first so the emptiness check doesn't drain a lazily-evaluated IEnumerable
                var itemsList = documentItems as IList<DrawingDocumentItem> ?? documentItems.ToList();
                if (itemsList.Any())
                    PropertiesViewModel = CreatePropertiesViewModelByItemType(itemsList);
            }

            SetContent(PropertiesViewModel);
        }

        /// <summary>
        /// A null model leaves the presenter untouched, which is what happens when an empty
        /// selection or the factory yields no view model.
        /// </summary>
        private void SetContent(object model)
        {
            if (model == null)
                return;

            var propertiesControl = GetPropertiesControl(model.GetType());
            panelPropertiesPresenter.PanelPropertiesContent.Content = propertiesControl;
            SetViewModel(propertiesControl, model);
            panelPropertiesPresenter.DataContext = model;
        }

        /// <summary>
        /// Imports are satisfied before the model is bound, and Init runs only after it is bound
        /// and its sheet toolbar is placed on the presenter.
        /// </summary>
        private void ShowDocumentProperties()
        {
            DocumentViewModel = new DrawingDocumentOptionsViewModel(Document, componentCompositionService);
            componentCompositionService.SatisfyImportsOnce(DocumentViewModel);
            SetContent(DocumentViewModel);
            panelPropertiesPresenter.ToolBar = DocumentViewModel.SheetProperties.SheetPropertiesToolBar;
            DocumentViewModel.Init();
        }

        /// <summary>
        /// Relies on the caller's guarantee that items are non-empty and share one type: First
        /// throws on an empty sequence, and only the first item's type and document decide the view
        /// model. The factory may return null, in which case no items are assigned.
        /// </summary>
        private IPropertiesViewModel CreatePropertiesViewModelByItemType(IEnumerable<DrawingDocumentItem> documentItems)
        {
            var itemsArray = documentItems as DrawingDocumentItem[] ?? documentItems.ToArray();
            var firstDocumentItem = itemsArray.First();
            var drawingDocument = firstDocumentItem.Document;
            var conversionsProvider = new DocumentMeasurementUnitConversionsProvider(drawingDocument, componentCompositionService);
            var viewModel = documentFactoryService.CreatePropertiesViewModelByPrimitiveType(firstDocumentItem.ItemType, conversionsProvider, drawingDocumentUiService.GetDocumentUi(drawingDocument), PropertiesEditingUiMode.ObjectProperties);

            if (viewModel != null)
                viewModel.Items = itemsArray;

            return viewModel;
        }

        // IPropertiesPanel
        public void UpdateSource(DrawingDocument document, IEnumerable<DrawingDocumentItem> documentItems, bool forceUpdateProperties)
        {
            // Example: reselecting the same three tracks in the same document skips all of this;
            // selecting a track and a via clears the content and shows only the mixed-type
            // message; an empty selection with a document shows document properties with a count
            // of 1.
            if (!Helper.NullableSequenceEqual(items, documentItems) || document != Document)
            {
                panelPropertiesPresenter.ClearSearch();
                ClearContent();
                items = documentItems;
                Document = document;
                var firstItem = items?.FirstOrDefault();
                if (firstItem != null)
                {
                    if (items.All(x => x.ItemType == firstItem.ItemType))
                    {
                        // Count enumerates the passed sequence again, separately from the list
                        // ShowItem builds.
                        panelPropertiesPresenter.ObjectCount = items.Count();
                        ShowItem(items);
                    }
                    else
                        panelPropertiesPresenter.ObjectCountFormattedValue = DiffObjectSelectionMsg;
                }
                else if (Document != null)
                {
                    ShowDocumentProperties();
                    panelPropertiesPresenter.ObjectCount = 1;
                }
            }
            else if (forceUpdateProperties && Document != null)
            {
                // Rebuilds the document view model without clearing; the DocumentViewModel setter
                // unbinds and disposes the previous instance.
                ShowDocumentProperties();
            }
        }

        // IPropertiesPanel
        public void SetFocus()
        {
          
            // Focus goes to the view model first, then to the WPF presenter.
            propertiesViewModel?.SetFocus();
            panelPropertiesPresenter.Focus();
        }

    }
}
