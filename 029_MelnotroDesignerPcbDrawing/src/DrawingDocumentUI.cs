using Melnotro.Controls.Wpf;

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using Rect = System.Windows.Rect;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

using Melnotro;
using Melnotro.Designer.PcbDrawing;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation;
using Melnotro.Designer.PcbDrawing.Implementation.View;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Input.SpaceBall;
using Melnotro.Designer.PcbDrawing.Implementation.UI;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.Standard;

using DXP;

using Control = System.Windows.Forms.Control;
using HorizontalAlignment = System.Windows.HorizontalAlignment;
using VerticalAlignment = System.Windows.VerticalAlignment;
using Message = System.Windows.Forms.Message;
using Image = System.Windows.Controls.Image;
using KeyEventArgs = System.Windows.Forms.KeyEventArgs;
using MouseEventArgs = System.Windows.Input.MouseEventArgs;
using Panel = System.Windows.Controls.Panel;
using Point = System.Windows.Point;

namespace Melnotro.Designer.PcbDrawing
{
   /// <summary>
   /// Exposes the form to COM late binding through an automatically generated dispatch interface.
   /// </summary>
   [ClassInterface(ClassInterfaceType.AutoDispatch)]
   internal class DrawingDocumentUI : ServerEditorForm, IDrawingDocumentUI, IDisposable, INavigable
   {
      /// <summary>
      /// Set on a right-button press and cleared by any mouse move, so the context menu opens on
      /// right-button release only when the pointer did not move in between.
      /// </summary>
      private bool contextMenu;
      /// <summary>
      /// Hit-test result under the pointer at the last press or right-button release. It is cleared
      /// after the popup is requested and when the item it refers to is removed from the document.
      /// </summary>
      private DrawingHitTestResult contextMenuHitTestResult;
      [Import]
      private IDrawingDocumentFactory drawingDocumentFactoryService;
      [Import]
      private IMeasurementUnitsService measurementUnitsService;
      [Import]
      private ITextCachingService textCachingService;
      [Import]
      private IBoardDiscoveryService boardDiscoveryService;
      private DrawingDocumentControl drawingControl;
      private ElementHostOverlayControl hostOverlay;
      private SpaceBallController spaceBallController;
      private IComponentCompositionService componentCompositionService;

      [Import]
      private Melnotro.Designer.PcbDrawing.Contracts.IHostingInteractionService hostingInteractionService;

      [Import]
      private ICommandsService commandsService;

      private DrawingDocumentActions actions;
      private DrawingDocumentEditing editing;
      private DrawingServerDocument dxpServerDocument;

      /// <summary>
      /// Count of mouse-move events to ignore while zoom-dragging. It is raised after each
      /// programmatic cursor warp, so the move that the warp itself produces does not feed another
      /// zoom step.
      /// </summary>
      private int skipMouseMoveEvent;
      /// <summary>
      /// Device-pixel screen point where zoom-dragging began; the cursor is warped back here after
      /// each zoom step and the zoom cursor image is centred on it.
      /// </summary>
      private Vector mouseCaptureScreenPosition;
      /// <summary>
      /// Content-space point that is kept under the pointer while panning or zooming; recorded
      /// whenever the mouse state changes to Moving or Zooming.
      /// </summary>
      private Vector mouseCaptureDrawingPosition;
      private Image cursorImage;
      /// <summary>
      /// False until the first OnDocumentActivated call. Until then resize events do not re-lay out
      /// the canvas, and that first activation fits the current sheet.
      /// </summary>
      private bool sheetInitialized;
      [Import]
      private IUiService uiService;

      /// <summary>
      /// Current pan/zoom interaction, changed through SetMouseState, which manages mouse capture
      /// and the cursor on each transition.
      /// </summary>
      private MouseState mouseState;
      /// <summary>
      /// INavigable change notifications; each is raised by the matching property setter only when
      /// the new value differs from the stored one.
      /// </summary>
      public event Action<INavigable, double> OnContentScaleChanged;
      public event Action<INavigable, Vector> OnContentPositionChanged;
      public event Action<INavigable, Vector> OnContentSourceSizeChanged;
      public event Action<INavigable, Vector> OnScreenSizeChanged;
      /// <summary>
      /// Content offset, in device pixels, applied per standard wheel notch in continuous view; a
      /// delta of 120 with a notch size of 120 moves the view by 50.
      /// </summary>
      private const int MouseWheelScrollMultiplier = 50;
      /// <summary>
      /// Zoom factor for one wheel notch and for PageUp/PageDown: zooming in multiplies the scale
      /// by 1.1 and zooming out divides by it, so 1.0 becomes 1.1 or about 0.909.
      /// </summary>
      private const double MouseWheelZoomMultiplier = 1.1;

      [Import]
      IPreferencesService preferencesService;

      /// <summary>
      /// Modifier combinations read from preferences and compared for exact equality with
      /// Control.ModifierKeys; re-read at construction and on one system notification code.
      /// </summary>
      private Keys mouseWheelZoomModifier;
      private Keys mouseWheelHorizontalScrollModifier;
      private Keys mouseWheelVerticalScrollModifier;

      private ElementHost host;
      /// <summary>
      /// Zoom factor mirrored with DrawingControl.ZoomLevel; a content length times this value
      /// times DpiScale gives its size in device pixels.
      /// </summary>
      private double contentScale;
      private Vector contentControlPosition;
      private Vector contentControlSize;
      private Vector screenSize;

      #region DXPNotifications
      /// <summary>
      /// Raises OnDxpNotificationReceived for every notification first, then dispatches on the type
      /// string and code; codes not matched in a branch do nothing beyond that general event.
      /// </summary>
      public void DxpNotificationReceived(INotification notification)
      {
         OnDxpNotificationReceived?.Invoke(this, new DxpNotificationEventArgs(notification));
         string notificationType = notification.GetNotificationType();
         int notificationCode = notification.GetNotificationCode();
         switch (notificationType)
         {
            case "melnotro.dxp.document":
               // Codes 32 through 34 only raise the add/remove-file event, while codes 9 and 55
               // first drop the cached project parameters and then raise the project-changed event
               // and refresh.
               if (notificationCode >= 32 && notificationCode <= 34)
               {
                  HandleFilesInProjectsNotifications(notification);
               }
               else if (notificationCode == 9 || notificationCode == 55)
               {
                  HandleDocumentNotifications_ProjectChanged();
                  HandleProjectChangedNotifications(notification);
               }
               break;
            case "melnotro.dxp.system":
               // This code re-reads the wheel modifier keys from preferences, so later wheel input
               // is matched against the current settings.
               if (notificationCode == 101)
               {
                  UpdateMouseWheelModifiers();
               }
               break;
            case "melnotro.dxp.vcs":
               if (notificationCode == 3)
               {
                  HandleNotifVaultCheckedIn(notification);
               }
               break;
            case "melnotro.dxp.view":
               int code = notification.GetNotificationCode();
               switch (code)
               {
                  // Codes 8, 10 and 18 re-evaluate whether the view-only indicator should show;
                  // the inner switch reads the same code again.
                  case 8:
                  case 10:
                  case 18:
                     SetViewOnlyIndicatorVisibility();
                     break;
               }
               break;

         }
      }

      public event EventHandler<DxpNotificationEventArgs> OnProjectChangedNotificationReceived;

      // Server raises this notification when a file is added to/removed from a project (even if it is loaded).
      public event EventHandler<DxpNotificationEventArgs> OnProjectAddOrRemoveFileNotificationReceived;

      public event EventHandler<DxpNotificationEventArgs> OnDxpNotificationReceived;

      /// <summary>
      /// Runs before the project-changed event is raised, so handlers of that event already see
      /// ProjectParameters set to null.
      /// </summary>
      private void HandleDocumentNotifications_ProjectChanged()
      {
         Document.BoardData.Parameters.ProjectParameters = null;
      }

      private void HandleProjectChangedNotifications(INotification notification)
      {
         OnProjectChangedNotificationReceived?.Invoke(this, new DxpNotificationEventArgs(notification));
         // The redraw is skipped while board data is being updated; otherwise the form is
         // invalidated and the UI service redraws text controls.
         if (!Document.BoardData.Updating)
         {
            Invalidate();
            uiService.ForceRedrawTextControls(this);
         }
      }

      private void HandleFilesInProjectsNotifications(INotification notification)
      {
         OnProjectAddOrRemoveFileNotificationReceived?.Invoke(this, new DxpNotificationEventArgs(notification));
      }

      /// <summary>
      /// Redraws text controls only when a checked-in file list names this document's project file,
      /// the project's folder, the document's source document or its own file name. It returns
      /// early with no document, while board data updates, or when the data or list is missing or
      /// empty.
      /// </summary>
      private void HandleNotifVaultCheckedIn(INotification notification)
      {
         if (Document == null || Document.BoardData.Updating)
         {
            return;
         }

         var data = notification.GetNotificationData() as IDataForVCSNotification;
         var fileNameStr = data?.GetFileNames();
         if (string.IsNullOrEmpty(fileNameStr))
         {
            return;
         }

         // The data carries file names as one string split on Environment.NewLine. The set
         // compares case-insensitively, so C:\Work\X and c:\work\x match.
         var normalizedFilenames = new HashSet<string>(fileNameStr.Split(new[] { Environment.NewLine }, StringSplitOptions.None), StringComparer.OrdinalIgnoreCase);
         var topLevelProject = boardDiscoveryService.GetProjectByServerDocument(DxpServerDocument);
         string projectFullFilePath = topLevelProject?.DM_ProjectFullPath();
         bool result = false;
         // Without a top-level project path, only the document's own names are checked below.
         if (!string.IsNullOrEmpty(projectFullFilePath))
         {
            string projectFolderPath = System.IO.Path.GetDirectoryName(projectFullFilePath);
            result = normalizedFilenames.Contains(projectFullFilePath) || normalizedFilenames.Contains(projectFolderPath);
         }

         if (!result && !normalizedFilenames.Contains(Document.SourceDocumentName) && !normalizedFilenames.Contains(Document.FileName))
         {
            return;
         }

         uiService.ForceRedrawTextControls(this);
      }
      #endregion

      /// <summary>
      /// Order matters here. Imports must be satisfied before InitStatusBar, because
      /// SetStatusBarText pushes entries through hostingInteractionService, and the composition
      /// service must be stored before CreateDrawingCanvas, whose DrawingControl setter uses it.
      /// </summary>
      public DrawingDocumentUI(IComponentCompositionService componentCompositionService)
      {
         InitializeComponent();

         // DpiScale is set before any view math runs; at 144 DPI it is (1.5, 1.5).
         DpiScale = GetDpiScale();

         // composition
         this.componentCompositionService = componentCompositionService;
         this.componentCompositionService.SatisfyImportsOnce(this);

         InitStatusBar();

         // Create drawing canvas
         CreateDrawingCanvas();

         // actions gets its imports satisfied here, while editing is given the composition service
         // in its constructor.
         actions = new DrawingDocumentActions(this);
         this.componentCompositionService.SatisfyImportsOnce(actions);
         editing = new DrawingDocumentEditing(this, componentCompositionService);

         // create empty document - to be replaced later
         Document = drawingDocumentFactoryService.CreateEmptyDocument();
         // The Document setter does nothing while DrawingControl is null, so the canvas must
         // already exist when the empty document is assigned above.
         Document.ResetCurrentPage();

         // Needs the imported preferencesService, so it comes after composition.
         UpdateMouseWheelModifiers();
         SpaceBallController = new SpaceBallController(this); // starting listening on spaceball events
         // CachedHandle holds the native window handle, read now if it exists or else when
         // HandleCreated fires.
         if (!IsHandleCreated)
         {
            HandleCreated += DrawingDocumentUI_HandleCreated;
         }
         else
         {
            CachedHandle = Handle;
         }

         IClientHelper.ProductInfo(GlobalVars.Client).SupportsUIFeature("NoGUI", false);

      }

      /// <summary>
      /// Status bar texts by index; every update re-sends all stored entries to the host.
      /// </summary>
      private readonly Dictionary<int, string> statusStrings = new();

      public nint CachedHandle { get; private set; }

      private void DrawingDocumentUI_HandleCreated(object sender, EventArgs e)
      {
         CachedHandle = Handle;
      }

      /// <summary>
      /// Reentrancy markers opened with CounterLogic scopes: processUpdateLayout covers
      /// UpdateLayout, and processUpdateControlPosition covers positioning and scale changes. Code
      /// checks IsCounting on them to skip nested layout or repositioning triggered by callbacks
      /// raised inside those scopes.
      /// </summary>
      private readonly Counter processUpdateLayout = new();
      private readonly Counter processUpdateControlPosition = new();
      /// <summary>
      /// Canvas offset in device pixels, refreshed from DrawingControl.ScrollOffset whenever the
      /// render transform changes.
      /// </summary>
      public Vector ContentControlPosition
      {
         get => contentControlPosition;
         private set
         {
            if (contentControlPosition == value)
            {
               return;
            }
            contentControlPosition = value;
            OnContentPositionChanged?.Invoke(this, value);
         }
      }

      public Vector ContentControlSize
      {
         get => contentControlSize;
         private set
         {
            if (contentControlSize == value)
            {
               return;
            }
            contentControlSize = value;
            OnContentSourceSizeChanged?.Invoke(this, value);
         }
      }
      public Vector ScreenSize
      {
         get => screenSize;
         private set
         {
            if (screenSize == value)
            {
               return;
            }
            screenSize = value;
            OnScreenSizeChanged?.Invoke(this, value);
         }
      }

      /// <summary>
      /// Runs only while a document is attached. Setting SpaceBallController to null disposes the
      /// old controller through its setter, then editing and actions are disposed, the canvas is
      /// detached through the DrawingControl setter, and only then is the canvas itself disposed.
      /// </summary>
      private void OnDispose()
      {
         if (Document != null)
         {
            // shutting down controllers
            SpaceBallController = null;
            editing?.Dispose();
            actions?.Dispose();

            // child controls
            if (DrawingControl != null)
            {
               // Detaching through the property runs its teardown branch, which unhooks events and
               // disposes the ElementHost, while the old control is still alive.
               DrawingDocumentControl drawingDocumentControl = DrawingControl;
               DrawingControl = null;
               drawingDocumentControl.Dispose();
            }

            Document = null;
            commandsService?.Dispose();

            // local
            editing = null;
            actions = null;
            componentCompositionService = null;
            hostingInteractionService = null;
            commandsService = null;
            uiService = null;
            contextMenuHitTestResult = null;
            drawingDocumentFactoryService = null;
            measurementUnitsService = null;

            // static members
            textCachingService.ClearCache();
         }
      }

      /// <summary>
      /// Get control's DPI-related x, y-scales.
      /// It should be the same for both x ad y by default.
      /// </summary>
      public Vector DpiXY
      {
         get
         {
            using Graphics graphics = CreateGraphics();
            return new Vector(graphics.DpiX, graphics.DpiY);
         }
      }

      public IDrawingDocumentRenderer DocumentControl => DrawingControl;

      /// <summary>
      /// Swaps the WPF canvas. The old control's handlers, overlay and ElementHost are torn down,
      /// then a new host is built around the new control and the navigation properties are seeded
      /// from it. Assigning the same instance does nothing.
      /// </summary>
      public DrawingDocumentControl DrawingControl
      {
         get => drawingControl;
         private set
         {
            if (drawingControl == value)
            {
               return;
            }

            if (drawingControl != null)
            {
               // deactivate old control
               KeyDown -= DrawingDocumentUiKeyDown;
               drawingControl.MouseDown -= DrawingControlMouseDown;
               drawingControl.MouseMove -= DrawingControlMouseMove;
               drawingControl.MouseUp -= DrawingControlMouseUp;
               drawingControl.OnRenderTransformChanged -= DrawingControl_OnRenderTransformChanged;
               drawingControl.OnZoomLevelChanged -= DrawingControl_OnZoomLevelChanged;
               if (hostOverlay != null)
               {
                  hostOverlay.Children.Clear();
                  hostOverlay = null;
               }
               // The host is removed from Controls and its Child cleared before disposal, so the
               // old overlay is detached from the disposed host.
               if (host != null)
               {
                  Controls.Remove(host);
                  host.Child = null;
                  host.Dispose();
                  host = null;
               }
            }
            drawingControl = value;

            if (drawingControl != null)
            {
               // activate new control
               drawingControl.OwnerUI = this;
               // Re-satisfies this form's imports and then the new canvas's, using the composition
               // service assigned in the constructor.
               componentCompositionService.SatisfyImportsOnce(this);
               componentCompositionService.SatisfyImportsOnce(drawingControl);
               // The zoom cursor image is sized to its bitmap's pixel dimensions and starts
               // hidden; SetMouseState shows it only while zoom-dragging.
               BitmapImage mouseZoomImage = Helper.GetBitmapImage(Properties.Resources.MouseZoom_Solid);
               cursorImage = new Image
               {
                  IsHitTestVisible = false,
                  Source = mouseZoomImage,
                  Width = mouseZoomImage.PixelWidth,
                  Height = mouseZoomImage.PixelHeight,
                  Visibility = Visibility.Hidden
               };
               // Z-indexes keep the zoom cursor image above the canvas inside the overlay.
               Panel.SetZIndex(drawingControl, 0);
               Panel.SetZIndex(cursorImage, 100);
               host = new ElementHost
               {
                  Dock = DockStyle.Fill
               };
               // The overlay receives GetMainWindowRect as a callback that returns the form's
               // client rectangle.
               hostOverlay = new ElementHostOverlayControl(GetMainWindowRect);
               hostOverlay.Children.Add(drawingControl);
               hostOverlay.Children.Add(cursorImage);
               // The view-only indicator is recreated with each canvas and added last to the
               // overlay; SetViewOnlyIndicatorVisibility controls whether it shows.
               viewOnlyIndicator = new ViewOnlyIndicator(null);
               hostOverlay.Children.Add(viewOnlyIndicator);
               host.Child = hostOverlay;
               // Render options are applied on Loaded because PresentationSource.FromVisual finds
               // a source only once the element is connected to one.
               drawingControl.Loaded += (sender, args) => SetRenderOptions(drawingControl);
               // The canvas and overlay backgrounds copy the form's BackColor, which
               // InitializeComponent sets to light gray.
               drawingControl.Background = new SolidColorBrush(System.Windows.Media.Color.FromArgb(BackColor.A, BackColor.R, BackColor.G, BackColor.B));
               hostOverlay.Background = drawingControl.Background;
               drawingControl.HorizontalAlignment = HorizontalAlignment.Left;
               drawingControl.VerticalAlignment = VerticalAlignment.Top;
               KeyDown += DrawingDocumentUiKeyDown;
               drawingControl.MouseDown += DrawingControlMouseDown;
               drawingControl.MouseMove += DrawingControlMouseMove;
               drawingControl.MouseUp += DrawingControlMouseUp;
               drawingControl.OnRenderTransformChanged += DrawingControl_OnRenderTransformChanged;
               drawingControl.OnZoomLevelChanged += DrawingControl_OnZoomLevelChanged;
               // The host joins Controls and is moved to the front of the z-order.
               Controls.Add(host);
               host.BringToFront();
               // Reading the new control's zoom, offset and sizes raises the INavigable change
               // events for every value that differs from the stored one.
               ContentScale = drawingControl.ZoomLevel;
               ContentControlPosition = GetContentControlPosition();
               ContentControlSize = GetContentSourceSize();
               ScreenSize = GetScreenSize();
            }
         }
      }

      public void HandleDisplaySettingsChanging()
      {
         DrawingControl.HandleDisplaySettingsChanging();
      }

      public void HandleDisplaySettingsChanged()
      {
         DrawingControl.HandleDisplaySettingsChanged();
      }

      /// <summary>
      /// Gives the form itself a help alias built from the editing state, for example
      /// PcbDrawing.Sheet.Text for the sub-name Text. A blank sub-name, or any other control, falls
      /// back to the base alias.
      /// </summary>
      protected override string GetControlHelpAliasName(Control control)
      {
         if (control == this)
         {
            string helpSubName = editing.GetHelpSubName();
            string helpAliasPrefix = "PcbDrawing";
            if (String.IsNullOrWhiteSpace(helpSubName))
            {
               return base.GetControlHelpAliasName(control);
            }
            else
            {
               return helpAliasPrefix + ".Sheet." + helpSubName;
            }
         }
         return base.GetControlHelpAliasName(control);
      }

      public Rect GetMainWindowRect()
      {
         return new Rect(ClientRectangle.Left, ClientRectangle.Top, ClientRectangle.Width, ClientRectangle.Height);
      }

      public IDrawingDocumentActions Actions => actions;

      public IDrawingDocumentTableActions TableActions => actions;

      public IDrawingDocumentEditing Editing => editing;

      /// <summary>
      /// Adds or replaces the text for an index, then pushes every stored index to the hosting
      /// service, not only the changed one.
      /// </summary>
      public void SetStatusBarText(int index, string text)
      {
         if (statusStrings.ContainsKey(index))
         {
            statusStrings[index] = text;
         }
         else
         {
            statusStrings.Add(index, text);
         }
         UpdateStatusBar();
      }

      /// <summary>
      /// Maps the screen corners (0, 0) and the client size back through DPI and the inverse render
      /// transform; a Rect built from two points orders them itself.
      /// </summary>
      public Rect GetVisibleContentRect()
      {
         System.Windows.Vector topLeft = ToContentPosition(new System.Windows.Vector(0, 0));
         System.Windows.Vector bottomRight = ToContentPosition(GetScreenSize());
         return new System.Windows.Rect(topLeft.ToWindowsPoint(), bottomRight.ToWindowsPoint());
      }

      /// <summary>
      /// Returns false when the current page has no page control, with rect still holding the
      /// visible content rectangle. Otherwise the canvas rectangle is converted with
      /// RectOnCanvasToPage and then offset by the page control's Canvas.Left and Canvas.Top.
      /// </summary>
      public bool GetVisiblePageContentRect(out Rect rect)
      {
         rect = GetVisibleContentRect();
         var page = Document.CurrentPage;
         var pageControl = DrawingControl.GetPageControl(page);
         if (pageControl == null)
         {
            return false;
         }
         var pagePosition = new Vector(Canvas.GetLeft(pageControl), Canvas.GetTop(pageControl));
         rect = pageControl.RectOnCanvasToPage(rect);
         rect.Offset(pagePosition);
         return true;
      }

      /// <summary>
      /// Item types whose renderers RedrawAllBoardViews invalidates.
      /// </summary>
      private static readonly HashSet<DrawingDocumentItemType> BoardViewTypes = new()
      {
         DrawingDocumentItemType.BoardAssemblyView,
         DrawingDocumentItemType.BoardFabricationView,
         DrawingDocumentItemType.BoardProjectionView,
         DrawingDocumentItemType.BoardSectionView,
         DrawingDocumentItemType.BoardDetailView,
         DrawingDocumentItemType.BoardDrillView,
         DrawingDocumentItemType.DrillTable,
         DrawingDocumentItemType.ComponentView,
         DrawingDocumentItemType.LayerStackLegend,
         DrawingDocumentItemType.BillOfMaterials,
         DrawingDocumentItemType.BoardRegionView,
         DrawingDocumentItemType.TransmissionLineTable,
         DrawingDocumentItemType.BoardRealisticView,
         DrawingDocumentItemType.DrillTable,
      };

      /// <summary>
      /// Loaded once on first use, shared by every instance, and shown on the canvas while panning.
      /// </summary>
      private static readonly Lazy<System.Windows.Input.Cursor> PanCursor = new(LoadPanCursor);
      public double PagesOuterMargin => PagesOuterMarginConst;

      /// <summary>
      /// Seeds status indices 1 to 3 with empty text; index 1 later carries the pointer coordinates
      /// and the grid size.
      /// </summary>
      private void InitStatusBar()
      {
         for (var statusIndex = 1; statusIndex <= 3; statusIndex++)
         {
            SetStatusBarText(statusIndex, "");
         }
      }

      private void UpdateStatusBar()
      {
         foreach (var key in statusStrings.Keys)
         {
            hostingInteractionService.SetStatusBarText(key, statusStrings[key]);
         }
      }

      private void UpdateMouseWheelModifiers()
      {
         mouseWheelZoomModifier = preferencesService.MouseWheelZoomModifier;
         mouseWheelVerticalScrollModifier = preferencesService.MouseWheelVerticalScrollModifier;
         mouseWheelHorizontalScrollModifier = preferencesService.MouseWheelHorizontalScrollModifier;
      }

      private void CreateDrawingCanvas()
      {
         DrawingControl = new DrawingDocumentControl(componentCompositionService);
      }

      /// <summary>
      /// Applies the software-render internal option only when it exists: true forces SoftwareOnly
      /// rendering and false restores Default. The mode is set on the composition target of the
      /// HwndSource hosting the element, so it affects that whole WPF source; with no HwndSource or
      /// no target nothing changes.
      /// </summary>
      protected virtual void SetRenderOptions(UIElement element)
      {
         if (element == null)
         {
            return;
         }
         var internalOptions = IClientHelper.GetInternalOptions(GlobalVars.Client);
         if (internalOptions.OptionExists("Draftsman.UI.SoftwareRender"))
         {
            var renderMode = internalOptions.ReadBoolean("Draftsman.UI.SoftwareRender")
               ? System.Windows.Interop.RenderMode.SoftwareOnly
               : System.Windows.Interop.RenderMode.Default;
            if (PresentationSource.FromVisual(element) is System.Windows.Interop.HwndSource hwndSource)
            {
               var compositionTarget = hwndSource.CompositionTarget;
               if (compositionTarget != null)
               {
                  compositionTarget.RenderMode = renderMode;
               }
            }
         }
      }

      /// <summary>
      /// Loads OpenHand.cur from this assembly's pack resources; when the lookup returns null, the
      /// SizeAll cursor is used instead.
      /// </summary>
      private static System.Windows.Input.Cursor LoadPanCursor()
      {
         var resourceInfo = System.Windows.Application.GetResourceStream(new Uri("pack://application:,,,/Melnotro.Designer.PcbDrawing;component/Resources/OpenHand.cur"));
         if (resourceInfo == null)
         {
            return System.Windows.Input.Cursors.SizeAll;
         }
         return new System.Windows.Input.Cursor(resourceInfo.Stream);
      }

      /// <summary>
      /// Re-applies the current content position, so SetDrawingControlPosition re-centres or
      /// re-clamps after a size or zoom change. It is skipped when a positioning pass is already
      /// open, leaving that pass to set the offset.
      /// </summary>
      public void UpdateLayout()
      {
         using (new CounterLogic(processUpdateLayout))
         {
            if (processUpdateControlPosition.IsCounting == false)
            {
               SetDrawingControlPosition(ContentControlPosition);
            }
         }
      }

      /// <summary>
      /// ScrollOffset is in WPF units; multiplying by DpiScale gives device pixels, so 100 at 1.25
      /// becomes 125.
      /// </summary>
      private Vector GetContentControlPosition()
      {
         return ToDpi(DrawingControl.ScrollOffset.ToVector());
      }

      private System.Windows.Vector GetContentSourceSize()
      {
         return ToDpi(GetContentSize());
      }

      private System.Windows.Vector GetScreenSize()
      {
         return ClientRectangle.Size.ToVector().ToRound();
      }

      private System.Windows.Vector GetScrollFreeScreenSize()
      {
         return ClientRectangle.Size.ToVector().ToRound();
      }

      /// <summary>
      /// WPF units are based on 96 DPI, so 120 DPI gives 1.25 and 144 DPI gives 1.5.
      /// </summary>
      private Vector GetDpiScale()
      {
         return DpiXY / 96.0;
      }

      /// <summary>
      /// Set once in the constructor; ToDpi and ToUndpi multiply or divide by it component-wise.
      /// </summary>
      private Vector DpiScale { get; set; }

      public System.Windows.Vector ToDpi(System.Windows.Vector vector)
      {
         return vector.Multiply(DpiScale);
      }

      public System.Windows.Vector ToUndpi(System.Windows.Vector vector)
      {
         return vector.Divide(DpiScale);
      }

      private System.Windows.Vector GetContentSize()
      {
         return drawingControl.RenderSize.ToVector();
      }

      /// <summary>
      /// Size of the scaled canvas in device pixels: a render size of 1000 at ContentScale 2 and
      /// DpiScale 1.25 gives 2500.
      /// </summary>
      private System.Windows.Vector GetDrawingControlSize()
      {
         return ToDpi(GetContentSize() * ContentScale);
      }

      /// <summary>
      /// Converts a device-pixel point to canvas content coordinates by removing DPI and then
      /// applying the inverse render transform. If the transform has no inverse, the DPI-only
      /// result is returned.
      /// </summary>
      public System.Windows.Vector ToContentPosition(System.Windows.Vector screenPosition)
      {
         var result = ToUndpi(screenPosition);
         var transform = drawingControl.RenderTransform.Inverse;
         if (transform == null)
         {
            return result;
         }
         result = transform.Transform(result.ToWindowsPoint()).ToVector();
         return result;
      }

      /// <summary>
      /// Converts a device-pixel length to content units: 300 at scale 2 and DpiScale 1.5 gives
      /// 100.
      /// </summary>
      public System.Windows.Vector ToContentScale(System.Windows.Vector screenScale)
      {
         return ToUndpi(screenScale / ContentScale);
      }

      public System.Windows.Vector ToScreenScale(System.Windows.Vector contentScale)
      {
         return ToDpi(contentScale * ContentScale);
      }

      /// <summary>
      /// Reverse of ToContentPosition: applies the render transform first, then DPI.
      /// </summary>
      public System.Windows.Vector ToScreenPosition(System.Windows.Vector drawingPosition)
      {
         var screenPosition = drawingControl.RenderTransform.Transform(drawingPosition.ToWindowsPoint()).ToVector();
         screenPosition = ToDpi(screenPosition);
         return screenPosition;
      }

      /// <summary>
      /// Centres or clamps a requested canvas offset per axis, then stores it as
      /// DrawingControl.ScrollOffset and updates the current page. If the scaled canvas fits the
      /// client area on an axis, it is centred: an 800-wide client and a 600-wide canvas give X =
      /// 100. Otherwise the offset may not be positive and the canvas's far edge may not come
      /// inside the client area: with a 1200-wide canvas, X = 50 becomes 0, and X = -500 (right
      /// edge 700) becomes -400.
      /// </summary>
      private void SetDrawingControlPosition(System.Windows.Vector controlPosition)
      {
         using (new CounterLogic(processUpdateControlPosition))
         {
            var screenSize = GetScreenSize();
            var drawingControlSize = GetDrawingControlSize();

            // Starts from the current position; both axes are overwritten below.
            var result = ContentControlPosition;

            if (drawingControlSize.X <= screenSize.X)
            {
               result.X = (screenSize.X - drawingControlSize.X) / 2;
            }
            else
            {
               if (controlPosition.X > 0)
               {
                  controlPosition.X = 0;      // border on left
               }
               var right = controlPosition.X + drawingControlSize.X; // border on right
               if (screenSize.X > right)
               {
                  controlPosition.X = Math.Round(screenSize.X - drawingControlSize.X);
               }
               result.X = controlPosition.X;
            }

            if (drawingControlSize.Y <= screenSize.Y)
            {
               result.Y = (screenSize.Y - drawingControlSize.Y) / 2;
            }
            else
            {
               if (controlPosition.Y > 0)
               {
                  controlPosition.Y = 0;      // border on top
               }
               var bottom = controlPosition.Y + drawingControlSize.Y; // border on bottom
               if (screenSize.Y > bottom)
               {
                  controlPosition.Y = Math.Round(screenSize.Y - drawingControlSize.Y);
               }
               result.Y = controlPosition.Y;
            }

            // Converted back to WPF units and rounded, so the offset lands on whole units.
            DrawingControl.ScrollOffset = ToUndpi(result).ToRound().ToWindowsPoint();
            // The current page is updated after every reposition, from the page spanning the
            // view's centre.
            UpdateCurrentPageFromViewPort();
         }
      }

      /// <summary>
      /// Scrolls so the current page's top-left sits at the client area's top-left on overflowing
      /// axes, and centres axes that fit. Vertically the offset never shows space past the canvas
      /// bottom: with a 600 client, a 2000 canvas and the page top at 1600, only 400 remains, so Y
      /// becomes 600 - 2000 = -1400 instead of -1600.
      /// </summary>
      private void UpdateScrollToCurrentPage()
      {
         var screenSize = GetScreenSize();
         var drawingControlsize = GetDrawingControlSize().ToRound();
         var pageControl = DrawingControl.GetPageControl(Document.CurrentPage);

         double x;
         double y;
         if (drawingControlsize.X <= screenSize.X)
         {
            x = (screenSize.X - drawingControlsize.X) / 2;
         }
         else
         {
            x = -Canvas.GetLeft(pageControl) * ContentScale * DpiScale.X;
         }

         if (drawingControlsize.Y <= screenSize.Y)
         {
            y = (screenSize.Y - drawingControlsize.Y) / 2;
         }
         else
         {
            double positionY = Canvas.GetTop(pageControl) * ContentScale * DpiScale.Y;
            if (screenSize.Y > drawingControlsize.Y - positionY)
            {
               y = screenSize.Y - drawingControlsize.Y;
            }
            else
            {
               y = -positionY;
            }
         }

         DrawingControl.ScrollOffset = ToUndpi(new System.Windows.Vector(x, y)).ToRound().ToWindowsPoint();
      }

      /// <summary>
      /// Centres the zoom cursor image on the capture point, converted to WPF units because the
      /// image lives in the overlay.
      /// </summary>
      private void UpdateCursorImagePosition()
      {
         var loc = ToUndpi(mouseCaptureScreenPosition);
         Canvas.SetLeft(cursorImage, loc.X - cursorImage.Width / 2);
         Canvas.SetTop(cursorImage, loc.Y - cursorImage.Height / 2);
      }

      /// <summary>
      /// Makes the page that spans the client centre vertically the current page; the horizontal
      /// position is not checked. If several pages qualify, the one whose nearer top or bottom edge
      /// is closest to the centre wins: a centre at Y 500 against a page from 400 to 700 scores
      /// 100.
      /// </summary>
      private void UpdateCurrentPageFromViewPort()
      {
         if (DrawingControl.PageControls.Any() == false)
         {
            return;
         }

         var screenSize = GetScreenSize();
         var screenCenter = screenSize.ToCenter();
         var screenCenterInPageCoordinates = ToContentPosition(screenCenter);
         DocumentPageControl pageControlCandidate = null;
         double candidatePagePlace = Double.MaxValue;

         // Iterates a snapshot of the page controls.
         foreach (var pageControl in DrawingControl.PageControls.ToArray())
         {
            var pageSize = new System.Windows.Vector(pageControl.Width, pageControl.Height);
            var pagePosition = new System.Windows.Vector(Canvas.GetLeft(pageControl), Canvas.GetTop(pageControl));
            double fromTop = screenCenterInPageCoordinates.Y - pagePosition.Y;
            double fromBottom = pagePosition.Y + pageSize.Y - screenCenterInPageCoordinates.Y;
            if (fromTop > 0 && fromBottom > 0)
            {
               var pagePlace = Math.Min(fromTop, fromBottom);
               if (candidatePagePlace > pagePlace)
               {
                  candidatePagePlace = pagePlace;
                  pageControlCandidate = pageControl;
               }
            }
         }
         if (pageControlCandidate != null)
         {
            Document.CurrentPage = pageControlCandidate.Page;
         }
      }

      /// <summary>
      /// Range-bounded through Helper.Range to 0.1 and 150.0 before comparing. The equality check
      /// ends the round trip in which setting ZoomLevel raises OnZoomLevelChanged, whose handler
      /// sets this property again with the same value.
      /// </summary>
      public double ContentScale
      {
         get => contentScale;
         private set
         {
            value = Helper.Range(0.1, 150.0, value);
            if (contentScale == value)
            {
               return;
            }
            contentScale = value;

            // ZoomLevel is written only when it differs, for the same reason.
            if (DrawingControl.ZoomLevel != value)
            {
               DrawingControl.ZoomLevel = value;
            }
            OnContentScaleChanged?.Invoke(this, value);
         }
      }

      private MouseState CurrentMouseState => mouseState;

      /// <summary>
      /// Pointer position over the overlay in device pixels, rounded.
      /// </summary>
      private System.Windows.Vector CurrentMouseScreenPosition => ToDpi(Mouse.GetPosition(hostOverlay).ToVector()).ToRound();

      /// <summary>
      /// Changes the interaction mode and its side effects; a call with the current state does
      /// nothing. Leaving Zooming releases mouse capture and hides the zoom image.
      /// </summary>
      private void SetMouseState(MouseState state, MouseEventArgs e)
      {
         if (mouseState == state)
         {
            return;
         }
         if (mouseState == MouseState.Zooming)
         {
            if (drawingControl.IsMouseCaptured)
            {
               drawingControl.ReleaseMouseCapture();
            }
            cursorImage.Visibility = Visibility.Hidden;
         }
         mouseState = state;
         switch (mouseState)
         {
            // Panning records the content point under the pointer, so each move can put that same
            // point back under the pointer.
            case MouseState.Moving:
               mouseCaptureDrawingPosition = ToContentPosition(CurrentMouseScreenPosition);
               drawingControl.Cursor = PanCursor.Value;
               break;

            // Zooming captures the mouse so that moves keep arriving outside the canvas, hides the
            // system cursor and shows the zoom image at the capture point.
            case MouseState.Zooming:
               mouseCaptureScreenPosition = CurrentMouseScreenPosition;
               mouseCaptureDrawingPosition = ToContentPosition(CurrentMouseScreenPosition);
               if (!drawingControl.IsMouseCaptured)
               {
                  drawingControl.CaptureMouse();
               }
               drawingControl.Cursor = System.Windows.Input.Cursors.None;
               cursorImage.Visibility = Visibility.Visible;
               UpdateCursorImagePosition();
               break;

            // None clears the canvas cursor, so the canvas falls back to its parent's cursor.
            default:
               drawingControl.Cursor = null;
               break;
         }
      }

      /// <summary>
      /// The zoom modifier takes priority and zooms around the wheel location. Otherwise wheel
      /// input is ignored during a layout pass, scrolls the canvas in continuous view, and steps
      /// between pages in other view modes.
      /// </summary>
      protected override void OnMouseWheel(System.Windows.Forms.MouseEventArgs e)
      {
         // An exact match is required: with Ctrl as the zoom modifier, Ctrl+Shift does not zoom.
         if (Control.ModifierKeys == mouseWheelZoomModifier)
         {
            var scale = e.Delta > 0 ? MouseWheelZoomMultiplier : 1 / MouseWheelZoomMultiplier;
            var scaleTo = ContentScale * scale;
            ScaleAtScreenPoint(e.Location.ToVector(), scaleTo);
            return;
         }

         if (processUpdateLayout.IsCounting)
         {
            return;
         }

         if (Document.ViewMode == DocumentViewMode.Continuous)
         {
            // Integer arithmetic: a delta of 120 with a notch of 120 gives 50, -240 gives -100,
            // and a partial delta of 60 gives 0.
            var scroll = e.Delta / SystemInformation.MouseWheelScrollDelta * MouseWheelScrollMultiplier;
            var controlPosition = ContentControlPosition;
            // If both settings name the same keys, horizontal wins. A modifier matching neither
            // leaves the position unchanged, but it is still re-clamped below.
            if (Control.ModifierKeys == mouseWheelHorizontalScrollModifier)
            {
               controlPosition.X += scroll;
            }
            else if (Control.ModifierKeys == mouseWheelVerticalScrollModifier)
            {
               controlPosition.Y += scroll;
            }
            SetDrawingControlPosition(controlPosition);
         }
         else
         {
            // Wheel up moves to the previous page and wheel down to the next; movement stops at
            // the first and last pages.
            var pageNo = Document.Pages.IndexOf(Document.CurrentPage);
            if (e.Delta > 0)
            {
               if (pageNo > 0)
               {
                  Document.CurrentPage = Document.Pages[pageNo - 1];
               }
            }
            else if (e.Delta < 0)
            {
               if (pageNo < Document.Pages.Count - 1)
               {
                  Document.CurrentPage = Document.Pages[pageNo + 1];
               }
            }
         }
      }

      /// <summary>
      /// Enters pan or zoom mode for matching buttons, arms the context menu on a right press, and
      /// makes the page under the pointer current; the event is marked handled in every case.
      /// </summary>
      private void DrawingControlMouseDown(object sender, MouseButtonEventArgs e)
      {
         var inputCombinationMouseState = GetInputCombinationState(e);
         if (inputCombinationMouseState == MouseState.Moving ||
             inputCombinationMouseState == MouseState.Zooming)
         {
            SetMouseState(inputCombinationMouseState, e);
         }

         if (e.ChangedButton == MouseButton.Right)
         {
            contextMenu = true;
         }

         // The hit test uses canvas WPF coordinates, and its result is kept for the context menu.
         var windowPoint = Mouse.GetPosition(drawingControl);
         contextMenuHitTestResult = HitTest(windowPoint);
         if (contextMenuHitTestResult.Page != null)
         {
            Document.CurrentPage = contextMenuHitTestResult.Page;
         }
         e.Handled = true;
      }

      public Point CurrentMouseCursorPositionWindowPoint => Mouse.GetPosition(drawingControl);

      /// <summary>
      /// Only unmodified PageUp and PageDown act, zooming in or out by one wheel step around the
      /// pointer; other keys pass through unhandled.
      /// </summary>
      private void DrawingDocumentUiKeyDown(object sender, KeyEventArgs e)
      {
         if (e.Modifiers == Keys.None)
         {
            double scale = 1;
            bool noHotkeyAssigned = false;
            switch (e.KeyData)
            {
               case Keys.PageUp:
                  scale = MouseWheelZoomMultiplier;
                  break;
               case Keys.PageDown:
                  scale = 1 / MouseWheelZoomMultiplier;
                  break;
               default:
                  noHotkeyAssigned = true;
                  break;
            }

            if (!noHotkeyAssigned)
            {
               var point = CurrentMouseScreenPosition;
               var scaleTo = ContentScale * scale;
               ScaleAtScreenPoint(point, scaleTo);
               e.Handled = true;
            }
         }
      }

      /// <summary>
      /// Maps buttons to a mode with a bit mask. Middle alone zooms, right alone pans, and right
      /// with exactly Ctrl zooms. Both buttons together (0b110) or neither give None, and the left
      /// button is not considered.
      /// </summary>
      private MouseState GetInputCombinationState(MouseEventArgs e)
      {
         MouseState resultState = MouseState.None;
         int inputCombination = 0;
         inputCombination |= (e.MiddleButton == MouseButtonState.Pressed) ? 0b010 : 0;
         inputCombination |= (e.RightButton == MouseButtonState.Pressed) ? 0b100 : 0;
         bool controlKeyIsPressed = Control.ModifierKeys == Keys.Control;

         switch (inputCombination)
         {
            case 0b010:    // middle
               resultState = MouseState.Zooming;
               break;

            case 0b100:    // right
               if (controlKeyIsPressed)
               {
                  resultState = MouseState.Zooming;
               }
               else
               {
                  resultState = MouseState.Moving;
               }
               break;
         }
         return resultState;
      }

      /// <summary>
      /// Drives pan and zoom drags, then sets the mode from the current buttons and updates the
      /// status-bar coordinates. Any move disarms the right-click context menu.
      /// </summary>
      private void DrawingControlMouseMove(object sender, MouseEventArgs e)
      {
         contextMenu = false;
         var inputCombinationMouseState = GetInputCombinationState(e);

         switch (CurrentMouseState)
         {
            case MouseState.Moving:
               // Pans only while the buttons still select panning, placing the recorded content
               // point under the pointer.
               if (inputCombinationMouseState == CurrentMouseState)
               {
                  ContentViewAtPoint(mouseCaptureDrawingPosition, CurrentMouseScreenPosition);
               }
               break;

            case MouseState.Zooming:
               if (skipMouseMoveEvent > 0)
               {
                  skipMouseMoveEvent--;
                  return;
               }

               var mouse = CurrentMouseScreenPosition;
               // Vertical travel from the capture point sets the step factor: 20 pixels up gives
               // 1.2, 50 down gives 0.5, and 200 down gives -1, raised to 0.1. Because the cursor
               // is warped back after each step, every move is measured from the capture point
               // again, and the factor compounds on the current scale.
               var scale = 1.0 + (mouseCaptureScreenPosition.Y - mouse.Y) / 100;
               scale = Math.Max(scale, 0.1);
               var contentScale = ContentScale * scale;

               // Scale and position change inside a positioning scope, so a zoom callback's
               // UpdateLayout does not reposition in between; the captured content point is then
               // placed back at the capture point.
               using (new CounterLogic(processUpdateControlPosition))
               {
                  ContentScale = contentScale;
                  ContentViewAtPoint(mouseCaptureDrawingPosition, mouseCaptureScreenPosition);
               }
               // The cursor is warped back to the capture point, and the counter swallows the move
               // that this warp produces.
               skipMouseMoveEvent++;
               System.Windows.Point point = hostOverlay.PointToScreen(ToUndpi(mouseCaptureScreenPosition).ToWindowsPoint());
               System.Windows.Forms.Cursor.Position = new System.Drawing.Point((int)Math.Round(point.X), (int)Math.Round(point.Y));
               break;
         }

         // Runs after the drag handling, so releasing the buttons mid-drag ends the mode on the
         // next move.
         SetMouseState(inputCombinationMouseState, e);

         var windowPoint = System.Windows.Input.Mouse.GetPosition(drawingControl);
         var result = HitTest(windowPoint);
         if (result.Page != null)
         {
            if (DrawingControl.GetPageControl(result.Page) != null)
            {
               // Formats a length in the document's measurement system with 3 decimal places. The
               // status text reads X: <x>, Y: <y>, then four spaces and Grid: <size>.
               static string CompositValue(double value, IMeasurementUnitsService service, MeasurementSystem measurementSystem)
               {
                  var smallDecimalPlaces = false;
                  return service.ToLengthString(value, measurementSystem, null, 3, true, smallDecimalPlaces);
               };
               var point = result.PointOnPage;
               var gridSize = Document.DocumentOptions.GridSize;
               var relativePointString = $"X: {CompositValue(point.X, measurementUnitsService, Document.MeasurementSystem)}, Y: {CompositValue(point.Y, measurementUnitsService, Document.MeasurementSystem)}";
               var gridString = $"    Grid: {CompositValue(gridSize, measurementUnitsService, Document.MeasurementSystem)}";
               var message = relativePointString + gridString;
               SetStatusBarText(1, message);
            }
         }
         else
         {
            // Clears the coordinates when the pointer is off every page; a hit page without a page
            // control leaves the text unchanged.
            SetStatusBarText(1, "");
         }

         e.Handled = true;

      }

      /// <summary>
      /// Always ends pan or zoom first. A right release that follows a right press with no move in
      /// between hit-tests again and opens the context popup when the pointer is on a page; the
      /// stored hit result is cleared afterwards either way.
      /// </summary>
      private void DrawingControlMouseUp(object sender, MouseButtonEventArgs e)
      {
         SetMouseState(MouseState.None, e);
         if (e.ChangedButton == MouseButton.Right && contextMenu)
         {
            contextMenu = false;
            var windowPoint = Mouse.GetPosition(drawingControl);
            contextMenuHitTestResult = HitTest(windowPoint);
            if (contextMenuHitTestResult.Page != null)
            {
               IClientHelper.GetGUIManager(GlobalVars.Client).ShowTreeAsPopup("MNPDContextMenu");
            }
            contextMenuHitTestResult = null;
         }
         e.Handled = true;
      }

      public DrawingHitTestResult HitTest(System.Windows.Point windowPoint, DrawingHitTestOptions options = DrawingHitTestOptions.None)
      {
         return DrawingControl.HitTest(windowPoint, options);
      }

      /// <summary>
      /// Zooms while keeping the content under screenPoint fixed. The content point is found before
      /// scaling, its new screen position is measured against the control offset, and the offset
      /// becomes screenPoint minus that distance. A point 100 pixels right of the canvas origin at
      /// scale 1 is 200 pixels right at scale 2, so the offset moves to screenPoint.X - 200.
      /// </summary>
      public void ScaleAtScreenPoint(System.Windows.Vector screenPoint, double scale)
      {
         using (new CounterLogic(processUpdateControlPosition))
         {
            var contentPosition = ToContentPosition(screenPoint);
            ContentScale = scale;
            var controlPosition = ContentControlPosition;
            var screenPositionNew = ToScreenPosition(contentPosition);
            var screenDelta = screenPositionNew - controlPosition;
            var contentCenter = screenPoint - screenDelta;
            SetDrawingControlPosition(contentCenter);
         }
      }

      /// <summary>
      /// Puts contentPoint at screenPoint by subtracting the point's scaled device-pixel distance
      /// from the canvas origin. At scale 2 and DpiScale 1, content (100, 50) lies 200, 100 pixels
      /// in, so to land it at (400, 300) the offset is (200, 200) before clamping.
      /// </summary>
      public void ContentViewAtPoint(System.Windows.Vector contentPoint, System.Windows.Vector screenPoint)
      {
         var scale = ToScreenScale(contentPoint);
         var offset = screenPoint - scale;
         SetDrawingControlPosition(offset);
      }

      /// <summary>
      /// Optionally rescales so the rectangle fits the client area, then centres the rectangle's
      /// middle on the client centre; BringToView passes updateScale false to keep the current
      /// zoom.
      /// </summary>
      public void ViewContentRect(System.Windows.Vector contentPosition, System.Windows.Vector contentSize, bool updateScale = true)
      {
         var dpiContentSize = ToDpi(contentSize);
         var scrollFreeScreenSize = GetScrollFreeScreenSize();
         using (new CounterLogic(processUpdateControlPosition))
         {
            if (updateScale)
            {
               var scale = GetScaleToFit(dpiContentSize, scrollFreeScreenSize);
               ContentScale = scale;
            }
            var contentCenter = contentPosition + contentSize.ToCenter();
            var screenCenter = scrollFreeScreenSize.ToCenter();
            ContentViewAtPoint(contentCenter, screenCenter);
         }
      }

      private double GetScaleToFit(System.Windows.Vector dpiContentSize, System.Windows.Vector documentSize)
      {
         // Calculate scale to fit width and height into documentSize
         double scale;

         // A zero-width or zero-height rectangle yields Double.MaxValue, which the ContentScale
         // setter passes through Helper.Range with 150 as the upper bound.
         if (dpiContentSize.X == 0 || dpiContentSize.Y == 0)
         {
            scale = Double.MaxValue;
         }
         else
         {
            System.Windows.Vector deltaZoom = new System.Windows.Vector(documentSize.X / dpiContentSize.X, documentSize.Y / dpiContentSize.Y);
            // The smaller ratio wins so that both axes fit: content 1000x500 on an 800x600 area
            // gives ratios 0.8 and 1.2, so the scale is 0.8.
            if (deltaZoom.X > deltaZoom.Y)
            {
               scale = deltaZoom.Y;
            }
            else
            {
               scale = deltaZoom.X;
            }
         }
         return scale;
      }

      /// <summary>
      /// Fits the given sheet, or the current page when sheet is null, with PagesOuterMarginConst
      /// on every side. An 800x600 page at (0, 0) becomes an 820x620 rectangle at (-10, -10).
      /// Nothing happens if the page has no control.
      /// </summary>
      public void FitSheet(DrawingDocumentPage sheet = null)
      {
         DocumentPageControl pageControl;
         if (sheet == null)
         {
            pageControl = DrawingControl.GetPageControl(Document.CurrentPage);
         }
         else
         {
            pageControl = DrawingControl.GetPageControl(sheet);
         }
         if (pageControl == null)
         {
            return;
         }
         var outerMargin = new System.Windows.Vector(PagesOuterMarginConst, PagesOuterMarginConst);
         var contentSize = new System.Windows.Vector(pageControl.Width, pageControl.Height) + 2 * outerMargin;
         var contentPosition = new System.Windows.Vector(Canvas.GetLeft(pageControl), Canvas.GetTop(pageControl)) - outerMargin;
         ViewContentRect(contentPosition, contentSize);
      }

      /// <summary>
      /// Fits the union of the bounds of the selected items across all pages, or of every item when
      /// SelectedItems is null. It returns without change if no matching item sits on a page with a
      /// control.
      /// </summary>
      public void FitSelected()
      {
         HashSet<DrawingDocumentItem> selectedItems = null;
         if (Editing.SelectedItems != null)
         {
            selectedItems = new HashSet<DrawingDocumentItem>(Editing.SelectedItems);
         }

         var intersectedRects = new List<Rect>();
         foreach (var page in Document.Pages)
         {
            var pageControl = DrawingControl.GetPageControl(page);
            if (pageControl == null)
            {
               continue;
            }
            var pagePosition = new System.Windows.Vector(Canvas.GetLeft(pageControl), Canvas.GetTop(pageControl));
            foreach (var item in page.Items.Where(i => selectedItems == null || selectedItems.Contains(i)))
            {
               var itemRenderer = pageControl.GetItemRenderer(item);
               // Item bounds arrive in page coordinates, are mapped to the page's canvas space,
               // then shifted by the page's position on the canvas.
               var rect = itemRenderer.PageRenderer.RectOnPageToCanvas(itemRenderer.GetBounds());
               rect.Offset(pagePosition);
               intersectedRects.Add(rect);
            }
         }
         if (!intersectedRects.Any())
         {
            return;
         }
         // Unions every rectangle into one bounding box, seeded with the first.
         var rectangle = intersectedRects.Aggregate(intersectedRects.First(), Rect.Union);
         var outerMargin = new System.Windows.Vector(PagesOuterMarginConst, PagesOuterMarginConst);
         var contentPosition = rectangle.TopLeft.ToVector() - outerMargin;
         var contentSize = rectangle.Size.ToVector() + 2 * outerMargin;
         ViewContentRect(contentPosition, contentSize);
      }

      /// <summary>
      /// Fits the whole canvas, from content origin (0, 0) to its render size.
      /// </summary>
      public void Fit()
      {
         var contentPosition = new System.Windows.Vector();
         var contentSize = GetContentSize();
         ViewContentRect(contentPosition, contentSize);
      }

      /// <summary>
      /// Sets the scale to 1 / DpiScale.X so one content unit maps to one device pixel, keeping the
      /// content at the client centre fixed; at 144 DPI the scale becomes about 0.667.
      /// </summary>
      public void Pan()
      {
         var screenPoint = GetScreenSize().ToCenter();
         var contentPoint = ToContentPosition(screenPoint);
         using (new CounterLogic(processUpdateControlPosition))
         {
            ContentScale = ToUndpi(new System.Windows.Vector(1, 1)).X;
            ContentViewAtPoint(contentPoint, screenPoint);
         }
      }

      /// <summary>
      /// With a page, switches to it in single-sheet view and selects the item, then fits the page
      /// when the item is null or fits the selection otherwise. A null page only clears the
      /// selection.
      /// </summary>
      public void SelectAndShowItem(DrawingDocumentPage page, DrawingDocumentItem item)
      {
         if (page != null)
         {
            if (Document.ViewMode == DocumentViewMode.SingleSheet)
            {
               Document.CurrentPage = page;
            }
            editing.SelectItem(item, null, false);
            if (item == null)
            {
               FitSheet(page);
            }
            else
            {
               FitSelected();
            }
         }
         else
         {
            Editing.SelectedItems = null;
         }
      }

      public void ScrollToCurrentPage()
      {
         UpdateScrollToCurrentPage();
      }

      public System.Windows.Input.Cursor MouseCursor
      {
         get => drawingControl.Cursor;
         set => drawingControl.Cursor = value;
      }

      public ServerEditorForm DxpServerForm => this;

      public ServerDocumentEditorView DxpEditorView { get; set; }

      /// <summary>
      /// Setting the server document immediately pushes the current modified flag to it.
      /// </summary>
      public DrawingServerDocument DxpServerDocument
      {
         get => dxpServerDocument;
         set
         {
            dxpServerDocument = value;
            UpdateServerDocumentModified();
         }
      }

      /// <summary>
      /// The document lives on the canvas, so reading gives null and writing is ignored while
      /// DrawingControl is null. A swap moves the PropertyChanged and ItemRemoved handlers from the
      /// old document to the new one, syncs the modified flag, and updates the view-only indicator.
      /// </summary>
      public DrawingDocument Document
      {
         get
         {
            if (DrawingControl == null)
            {
               return null;
            }
            return DrawingControl.Document;
         }
         set
         {
            if (DrawingControl == null)
            {
               return;
            }
            if (DrawingControl.Document == value)
            {
               return;
            }
            if (DrawingControl.Document != null)
            {
               DrawingControl.Document.PropertyChanged -= Document_PropertyChanged;
               DrawingControl.Document.ItemRemoved -= Document_ItemRemoved;
            }
            DrawingControl.Document = value;
            UpdateServerDocumentModified();
            if (DrawingControl.Document != null)
            {
               DrawingControl.Document.PropertyChanged += Document_PropertyChanged;
               DrawingControl.Document.ItemRemoved += Document_ItemRemoved;                  
               SetViewOnlyIndicatorVisibility();
            }
         }
      }

      /// <summary>
      /// Drops the stored hit result when the item it refers to, matched by Id, is removed.
      /// </summary>
      private void Document_ItemRemoved(object sender, DrawingDocumentItemEventArgs e)
      {
         if (contextMenuHitTestResult != null && e.Item != null
            && contextMenuHitTestResult.DrawingItem != null && e.Item.Id == contextMenuHitTestResult.DrawingItem.Id)
         {
            contextMenuHitTestResult = null;
         }
      }

      /// <summary>
      /// A view-mode change clears the selection, re-lays out the page controls and scrolls to the
      /// current page, in that order.
      /// </summary>
      private void Document_PropertyChanged(object sender, PropertyChangedEventArgs e)
      {
         switch (e.PropertyName)
         {
            case "IsModified":
               UpdateServerDocumentModified();
               break;
            case "ViewMode":
               Editing.SelectedItems = null;
               DrawingControl.LayoutPageControls();

               UpdateScrollToCurrentPage();
               break;
         }
      }

      /// <summary>
      /// Invalidates the renderer of every item whose type is in BoardViewTypes, on every page;
      /// items without a renderer are skipped.
      /// </summary>
      public void RedrawAllBoardViews()
      {
         foreach (var pageControl in Document.Pages.Select(x => DrawingControl.GetPageControl(x)))
         {
            foreach (var item in pageControl.Page.Items.Where(x => BoardViewTypes.Contains(x.ItemType)))
            {
               var itemRenderer = pageControl.GetItemRenderer(item);
               itemRenderer?.Invalidate();
            }
         }
      }

      /// <summary>
      /// Resize events are ignored before the first activation and during a layout pass; otherwise
      /// the new screen size is recorded and the canvas is laid out again.
      /// </summary>
      private void DrawingDocumentUiClientSizeChanged(object sender, EventArgs e)
      {
         if (processUpdateLayout.IsCounting)
         {
            return;
         }

         if (sheetInitialized == false)
         {
            return;
         }
         ScreenSize = GetScreenSize();
         UpdateLayout();
      }

      /// <summary>
      /// Keeps the navigation position and size in step with the canvas scroll and render
      /// transform, then lays out the WPF overlay.
      /// </summary>
      private void DrawingControl_OnRenderTransformChanged(DrawingDocumentControl obj)
      {
         ContentControlPosition = GetContentControlPosition();
         ContentControlSize = GetContentSourceSize();
         hostOverlay.UpdateLayout();
      }
      /// <summary>
      /// Ignored while a layout pass is open; otherwise the canvas zoom is adopted as ContentScale
      /// and the canvas is laid out again.
      /// </summary>
      private void DrawingControl_OnZoomLevelChanged(DrawingDocumentControl obj)
      {
         if (processUpdateLayout.IsCounting)
         {
            return;
         }

         ContentScale = obj.ZoomLevel;
         UpdateLayout();
      }

      public IDrawingPageRenderer GetPageRenderer(DrawingDocumentPage page)
      {
         return DrawingControl.GetPageControl(page);
      }

      public IDrawingDocumentRenderer GetDocumentRenderer()
      {
         return DrawingControl;
      }
      /// <summary>
      /// The first activation seeds ScreenSize, lays out and fits the current sheet; later
      /// activations only refresh the status bar and the editing state.
      /// </summary>
      public void OnDocumentActivated()
      {
         UpdateStatusBar();
         editing.OnDocumentActivated();
         if (sheetInitialized == false)
         {
            ScreenSize = GetScreenSize();
            UpdateLayout();
            FitSheet();
            sheetInitialized = true;
         }
      }

      public void OnDocumentPropertiesChanged()
      {
         editing.OnDocumentPropertiesChanged();
      }

      /// <summary>
      /// Collects snapped items first, then dependent ones; an item that is both appears twice.
      /// </summary>
      public IEnumerable<DrawingDocumentItem> GetAllItemsSnappedToOrDependentFromTarget(IDrawingItemRenderer targetItemRenderer)
      {
         var snappedItems = new List<DrawingDocumentItem>();
         snappedItems.AddRange(GetAllItemsSnappedToTarget(targetItemRenderer));
         snappedItems.AddRange(GetAllItemsDependentFromTarget(targetItemRenderer));
         return snappedItems;
      }

      /// <summary>
      /// Lazy iterator over the target's page that yields items whose renderer reports snapping to
      /// the target's Id, skipping the target's own renderer by reference.
      /// </summary>
      public IEnumerable<DrawingDocumentItem> GetAllItemsSnappedToTarget(IDrawingItemRenderer targetItemRenderer)
      {
         var targetItemId = targetItemRenderer.DrawingItem.Id;
         var pageRenderer = targetItemRenderer.PageRenderer;
         var page = pageRenderer.Page;
         foreach (var itemOnPage in page.Items)
         {
            var itemRenderer = pageRenderer.GetItemRenderer(itemOnPage);
            if (!ReferenceEquals(itemRenderer, targetItemRenderer) && itemRenderer.IsSnappedToItem(targetItemId))
            {
               yield return itemRenderer.DrawingItem;
            }
         }
      }

      /// <summary>
      /// Same walk as GetAllItemsSnappedToTarget, but tests IsDependentFromItem.
      /// </summary>
      public IEnumerable<DrawingDocumentItem> GetAllItemsDependentFromTarget(IDrawingItemRenderer targetItemRenderer)
      {
         var targetItemId = targetItemRenderer.DrawingItem.Id;
         var pageRenderer = targetItemRenderer.PageRenderer;
         var page = pageRenderer.Page;
         foreach (var itemOnPage in page.Items)
         {
            var itemRenderer = pageRenderer.GetItemRenderer(itemOnPage);
            if (!ReferenceEquals(itemRenderer, targetItemRenderer) && itemRenderer.IsDependentFromItem(targetItemId))
            {
               yield return itemRenderer.DrawingItem;
            }
         }
      }

      /// <summary>
      /// Removes dependent items before snapped ones and returns both lists combined.
      /// </summary>
      public IEnumerable<DrawingDocumentItem> RemoveAllItemsSnappedToOrDependentFromTarget(IDrawingItemRenderer targetItemRenderer)
      {
         var removedItems = new List<DrawingDocumentItem>();
         removedItems.AddRange(RemoveAllItemsDependentFromTarget(targetItemRenderer));
         removedItems.AddRange(RemoveAllItemsSnappedToTarget(targetItemRenderer));
         return removedItems;
      }

      public IEnumerable<DrawingDocumentItem> RemoveAllItemsSnappedToTarget(IDrawingItemRenderer targetItemRenderer)
      {
         var page = targetItemRenderer.PageRenderer.Page;
         // ToArray collects the matches before any removal, so page.Items is not changed while the
         // iterator is still walking it.
         var itemsToRemove = GetAllItemsSnappedToTarget(targetItemRenderer).ToArray();
         RemoveItemsFromPage(page, itemsToRemove);
         return itemsToRemove;
      }

      public IEnumerable<DrawingDocumentItem> RemoveAllItemsDependentFromTarget(IDrawingItemRenderer targetItemRenderer)
      {
         var page = targetItemRenderer.PageRenderer.Page;
         var itemsToRemove = GetAllItemsDependentFromTarget(targetItemRenderer).ToArray();
         RemoveItemsFromPage(page, itemsToRemove);
         return itemsToRemove;
      }

      /// <summary>
      /// Issues one remove command per item through commandsService.
      /// </summary>
      public void RemoveItemsFromPage(DrawingDocumentPage page, IEnumerable<DrawingDocumentItem> itemsToRemove)
      {
         foreach (var item in itemsToRemove)
         {
            var cmd = new AddOrRemoveDocumentItemCommand
            {
               Document = page.Document,
               Add = false,
               Item = item,
               Page = page
            };
            commandsService.Execute(cmd);
         }
      }

      /// <summary>
      /// Nesting depth of rendering suspensions; rendering counts as suspended while the depth is
      /// above zero. Each SuspendDocumentRendering needs a matching ResumeDocumentRendering, and a
      /// resume with no pending suspend throws.
      /// </summary>
      private int documentRenderingSuspensionsCount;

      public void SuspendDocumentRendering()
      {
         documentRenderingSuspensionsCount++;
      }

      public void ResumeDocumentRendering()
      {
         if (--documentRenderingSuspensionsCount < 0)
         {
            throw new Exception();
         }
      }

      public bool IsDocumentRenderingSuspended => documentRenderingSuspensionsCount > 0;

      /// <summary>
      /// Replacing or nulling the controller disposes the previous one.
      /// </summary>
      public SpaceBallController SpaceBallController
      {
         get => spaceBallController;
         private set
         {
            if (spaceBallController == value)
            {
               return;
            }
            if (spaceBallController != null)
            {
               spaceBallController.Dispose();
            }
            spaceBallController = value;
         }
      }

      /// <summary>
      /// Distinct positive group Ids; items with an Id of 0 or below are left out.
      /// </summary>
      public IEnumerable<int> GetAffectedPageGroups<T>(IEnumerable<T> items) where T : DrawingDocumentItem, IItemPage
      {
         return items.Where(i => i.PageGroupId > 0).Select(i => i.PageGroupId).Distinct();
      }

      /// <summary>
      /// Lazily gathers items of type T with the given group Id from every page.
      /// </summary>
      public IEnumerable<T> GetAllItemsInPageGroup<T>(int pageGroupId) where T : DrawingDocumentItem, IItemPage
      {
         return Document.Pages.SelectMany(page => page.Items.OfType<T>().Where(i => i.PageGroupId == pageGroupId));
      }

      /// <summary>
      /// Doubles the zoom around the client centre, while ZoomOut halves it; both are bounded by
      /// the ContentScale setter.
      /// </summary>
      public void ZoomIn()
      {
         var screenCenter = GetScreenSize().ToCenter();
         ScaleAtScreenPoint(screenCenter, ContentScale * 2);
      }

      public void ZoomOut()
      {
         var screenCenter = GetScreenSize().ToCenter();
         ScaleAtScreenPoint(screenCenter, ContentScale / 2);
      }

      /// <summary>
      /// Fits the given content rectangle, rescaling to fit.
      /// </summary>
      public void Zoom(Rect rect)
      {
         ViewContentRect(rect.TopLeft.ToVector(), rect.Size.ToVector());
      }

      public void SetFormFocus()
      {
         ActiveControl = null;
         ActiveControl = null;
      }

      /// <summary>
      /// Centres the item at the current zoom, with PagesOuterMarginConst around it, only when its
      /// canvas rectangle is not fully inside the visible area. Nothing happens if the page has no
      /// control.
      /// </summary>
      public void BringToView(DrawingDocumentItem item)
      {
         var pageControl = DrawingControl.GetPageControl(item.Page);
         if (pageControl == null)
         {
            return;
         }
         var pageVisualPosition = new System.Windows.Vector(Canvas.GetLeft(pageControl), Canvas.GetTop(pageControl));

         var itemContentPosition = pageControl.GetItemRenderer(item);
         var itemRect = itemContentPosition.PageRenderer.RectOnPageToCanvas(itemContentPosition.GetBounds());
         itemRect.Offset(pageVisualPosition);

         // Visible area in content units: the offset and client size are divided by scale and DPI,
         // and the negated offset gives the top-left.
         var documentScrollPosition = ToContentScale(GetContentControlPosition());
         var documentScreenSize = ToContentScale(GetScrollFreeScreenSize());
         var screenRect = new Rect(new Point(-documentScrollPosition.X, -documentScrollPosition.Y), documentScreenSize.ToWindowsSize());

         if (screenRect.Contains(itemRect))
         {
            return;
         }

         var outerMargin = new System.Windows.Vector(PagesOuterMarginConst, PagesOuterMarginConst);
         ViewContentRect(itemRect.TopLeft.ToVector() - outerMargin, itemRect.Size.ToVector() + 2 * outerMargin, false);
      }
      /// <summary>
      /// Syncs only when both the server document and the document exist.
      /// </summary>
      private void UpdateServerDocumentModified()
      {
         if (DxpServerDocument != null && Document != null)
         {
            DxpServerDocument.SetModified(Document.IsModified);
         }
      }

      private ViewOnlyIndicator viewOnlyIndicator;
      /// <summary>
      /// Margin in content units added on each side when fitting pages, selections and items.
      /// </summary>
      private const double PagesOuterMarginConst = 10;
      private TLogLevel? logLevel;
      private ILogger logger;

      /// <summary>
      /// Shows the indicator when a harness document or a multi-board document is view-only
      /// according to the matching check, and hides it for every other kind.
      /// </summary>
      private void SetViewOnlyIndicatorVisibility()
      {
         bool viewOnlyIndicatorVisible = false;

         var documentKind = Document.DocumentKind;

         // Handle new documents which don't have document kind assigned yet (the enum's default).
         if (documentKind == default(DrawingDocumentKind) && !string.IsNullOrEmpty(Document.FileName))
         {
            documentKind = System.IO.Path.GetExtension(Document.FileName).DrawingDocumentKindFromExt();
         }

         if (documentKind.IsHarnessDocument())
         {
            viewOnlyIndicatorVisible = EDP.Utils.IsHarnessDesignViewOnly();
         }
         else if (documentKind.IsMultiBoardDocument())
         {
            viewOnlyIndicatorVisible = EDP.Utils.IsSystemLevelDesignViewOnly();
         }

         if (viewOnlyIndicator != null)
         {
            viewOnlyIndicator.Visibility = viewOnlyIndicatorVisible ? Visibility.Visible : Visibility.Collapsed;
         }
      }

      /// Log time performance or any other string.
      /// This method checks the log level of <see cref="DXP.ILogManager"/>
      /// and save the messages regarding to <paramref name="message"/> with <paramref name="item"/> and <paramref name="milliseconds"/>
      /// 
      /// <param name="item">The <see cref="DrawingDocumentItem"/>.</param>
      /// <param name="message">Basic string of string.</param>
      /// <param name="milliseconds">Time in milliseconds.</param>
      public void LogPerformance(DrawingDocumentItem item, string message, long milliseconds)
      {
         // Logs only at trace level, and the logger is created on first use. A call produces text
         // of the form "<message> <item type> = 12 ms"; a null item leaves the type empty.
         if (GetLogLevel() != TLogLevel.llTrace)
         {
            return;
         }

         if (logger == null)
         {
            logger = ILogManagerHelper.CreateLogger(IClientAPI_InterfaceHelper.GetLogManager(IClientHelper.GetClientAPI(GlobalVars.Client)), "PcbDrawing");
         }

         ILogger sve = logger;
         sve.Trace(message + " " + item?.ItemTypeName + " = " + milliseconds + " ms");
      }

      /// <summary>
      /// Reads the log manager's level once and caches it for the form's lifetime.
      /// </summary>
      private TLogLevel GetLogLevel()
      {
         if (!logLevel.HasValue)
         {
            logLevel = ILogManagerHelper.GetLogLevel(IClientAPI_InterfaceHelper.GetLogManager(IClientHelper.GetClientAPI(GlobalVars.Client)));
         }

         return logLevel.Value;
      }

      #region Windows Form designer generated code

      /// <summary> 
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;
      private DevExpress.XtraBars.DefaultBarAndDockingController defaultBarAndDockingController;
      private DevExpress.XtraBars.BarDockControl barDockControlTop;
      private DevExpress.XtraBars.BarDockControl barDockControlBottom;
      private DevExpress.XtraBars.BarDockControl barDockControlLeft;
      private DevExpress.XtraBars.BarDockControl barDockControlRight;
      private DevExpress.XtraBars.BarAndDockingController barAndDockingController1;
      private System.Windows.Forms.Timer timer1;

      /// <summary>
      /// Pointer interaction mode: None, panning (Moving) or drag zooming (Zooming).
      /// </summary>
      private enum MouseState
      {
         None,
         Moving,
         Zooming
      }

      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         // The form's own teardown in OnDispose runs only on an explicit dispose while the
         // designer container exists.
         if (disposing && components != null)
         {
            OnDispose();
            components.Dispose();
         }
         base.Dispose(disposing);
         Message msg = default;
         System.Windows.Forms.Application.FilterMessage(ref msg);
      }

      #region Windows Form Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         this.barAndDockingController1 = new DevExpress.XtraBars.BarAndDockingController(this.components);
         this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
         this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
         this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
         this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
         this.defaultBarAndDockingController = new DevExpress.XtraBars.DefaultBarAndDockingController(this.components);
         this.timer1 = new System.Windows.Forms.Timer(this.components);
         ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.defaultBarAndDockingController.Controller)).BeginInit();
         this.SuspendLayout();
         // 
         // barAndDockingController1
         // 
         this.barAndDockingController1.LookAndFeel.UseDefaultLookAndFeel = false;
         this.barAndDockingController1.LookAndFeel.UseWindowsXPTheme = true;
         this.barAndDockingController1.PropertiesBar.DefaultGlyphSize = new System.Drawing.Size(16, 16);
         this.barAndDockingController1.PropertiesBar.DefaultLargeGlyphSize = new System.Drawing.Size(32, 32);
         // 
         // barDockControlTop
         // 
         this.barDockControlTop.CausesValidation = false;
         this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
         this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
         this.barDockControlTop.Size = new System.Drawing.Size(552, 0);
         // 
         // barDockControlBottom
         // 
         this.barDockControlBottom.CausesValidation = false;
         this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
         this.barDockControlBottom.Location = new System.Drawing.Point(0, 416);
         this.barDockControlBottom.Size = new System.Drawing.Size(552, 0);
         // 
         // barDockControlLeft
         // 
         this.barDockControlLeft.CausesValidation = false;
         this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
         this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
         this.barDockControlLeft.Size = new System.Drawing.Size(0, 416);
         // 
         // barDockControlRight
         // 
         this.barDockControlRight.CausesValidation = false;
         this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
         this.barDockControlRight.Location = new System.Drawing.Point(552, 0);
         this.barDockControlRight.Size = new System.Drawing.Size(0, 416);
         // 
         // defaultBarAndDockingController
         // 
         this.defaultBarAndDockingController.Controller.PropertiesBar.DefaultGlyphSize = new System.Drawing.Size(16, 16);
         this.defaultBarAndDockingController.Controller.PropertiesBar.DefaultLargeGlyphSize = new System.Drawing.Size(32, 32);
         this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
         this.BackColor = System.Drawing.Color.LightGray;
         this.ClientSize = new System.Drawing.Size(552, 416);
         this.Controls.Add(this.barDockControlLeft);
         this.Controls.Add(this.barDockControlRight);
         this.Controls.Add(this.barDockControlBottom);
         this.Controls.Add(this.barDockControlTop);
         this.KeyPreview = true;
         this.Name = "DrawingDocumentUI";
         this.SizeChanged += new System.EventHandler(this.DrawingDocumentUiClientSizeChanged);
         ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.defaultBarAndDockingController.Controller)).EndInit();
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      #endregion

      #endregion
   }
}
