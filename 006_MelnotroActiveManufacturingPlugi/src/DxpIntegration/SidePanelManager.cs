using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;
using System.Windows.Forms;

namespace Melnotro.ActiveManufacturing.Plugin.DxpIntegration
{
    /// <summary>
    /// Manages the additional side panel located next to the main AMF server panel.
    /// </summary>
    /// <remarks>
    /// The side panel factory delegate is necessary to properly handle the appearance of the DXP search panel
    /// when AMF is docked to the bottom or top of the application window. In this case, the manager implementation
    /// needs to properly block and unblock UI elements inside the factory.
    /// 
    /// Why the DXP search panel block/unblock logic is implemented in the factory:
    /// 1. Factory is responsible for side panel window creation and show,
    ///    so we cannot destroy it immediately because it may be not shown yet due to async call to Show.
    ///    We want to avoid destroying it before is shown from the factory to not trigger unwanted blocking   
    ///    of the DXP search panel.
    /// 2. Unblocking the DXP search panel immediately after the side panel is hidden may result in unwanted glitches in the DXP UI.
    ///    We want to unblock it on the next idle event. This cannot be done in the side panel manager because
    ///    there is no easy way to track side panel hide.
    /// </remarks>
    internal class SidePanelManager
    {
        #region Constants

        private const string PanelContainerClassCustomForm = "TCustomForm";
        private const string PanelContainerClassPopupPanel = "TPopupPanel";
        private const int Spacing = 2;

        #endregion

        #region Fields

        private readonly Func<IntPtr> appWindowProvider;
        private readonly Func<AmfServerPanelForm> sidePanelFactory;
        private readonly WinApi.HookProc mainPanelHookProc;

        private AmfServerPanelForm sidePanel;
        private IntPtr mainPanelRefContainer;
        private IntPtr appContainerHandle;
        private bool isPopup;
        private bool isCustomForm;
        private bool actualIsVisible;
        private IntPtr mainPanelHookHandle;

        private bool visible;
        private UIElement sidePanelContent;
        private System.Windows.Size sidePanaleSize;

        private bool isSyncMainPanelStateExecuting;
        private bool prevIsMainPanelVisible;
        private bool isSyncSidePanelStateExecuting;
        private bool isDestroySidePanelExecuting;
        private bool isUpdateSidePanelLocationExecuting;

        private readonly HashSet<IntPtr> mainPanelHierarchy = new HashSet<IntPtr>();

        private IntPtr lastAppWindowHandle = IntPtr.Zero;

        #endregion

        #region Constructors

        public SidePanelManager(Func<IntPtr> appWindowProvider, AmfServerPanelForm mainPanel, Func<AmfServerPanelForm> sidePanelFactory)
        {
            this.appWindowProvider = appWindowProvider;
            MainPanel = mainPanel;
            this.sidePanelFactory = sidePanelFactory;

            // The delegate is kept in a field so it stays referenced while the native hook holds a
            // pointer to it.
            mainPanelHookProc = MainPanelHookProc;

            if (MainPanel.IsHandleCreated)
                SyncMainPanelState();
            else
                MainPanel.HandleCreated += (s, e) => SyncMainPanelState();

            MainPanel.VisibleChanged += (s, e) => SyncMainPanelState();
        }

        #endregion

        #region Properties

        public AmfServerPanelForm MainPanel { get; }

        public bool Visible
        {
            get { return visible; }
            set
            {
                if (visible == value)
                    return;

                visible = value;
                // Main panel state is synced first so the hook and window hierarchy exist before
                // the side panel is shown or hidden.
                SyncMainPanelState();
                SyncSidePanelState();
            }
        }

        public UIElement SidePanelContent
        {
            get { return sidePanelContent; }
            set
            {
                if (sidePanelContent == value)
                    return;

                sidePanelContent = value;
                UpdateSidePanelContent();
            }
        }

        public System.Windows.Size SidePanelSize
        {
            get { return sidePanaleSize; }
            set
            {
                if (sidePanaleSize == value)
                    return;

                sidePanaleSize = value;
                UpdateSidePanelSize();
            }
        }

        #endregion

        #region Methods

        private void UpdateSidePanelContent()
        {
            if (sidePanel == null || !sidePanel.IsHandleCreated)
                return;

            sidePanel.Content = SidePanelContent;
        }

        private void UpdateSidePanelSize()
        {
            if (sidePanel == null || !sidePanel.IsHandleCreated)
                return;

            WinApi.GetDpiForMonitorSafe(WinApi.MonitorFromWindow(sidePanel.Handle, 0), WinApi.DpiType.Effective, out var dpiX, out var dpiY);

            // Width is given at 96 DPI and scaled to the monitor, e.g. 300 at 144 DPI becomes 450
            // pixels.
            sidePanel.Width = (int)Math.Round(SidePanelSize.Width * dpiX / WinApi.USER_DEFAULT_SCREEN_DPI);
        }

        /// <summary>
        /// Synchronizes the main panel's state (visibility, hierarchy, etc).
        /// The main panel may have not one but multiple parent forms in its hierarchy,
        /// we need to collect them to properly pass all window messages from them to our panel,
        /// because our panel is also parented to the main panel parents and is depended on them.
        /// Plus we need to reload the main panel hierarchy when forms are changed.
        /// This function is to track and update the main panel data we store locally.
        /// </summary>
        private void SyncMainPanelState()
        {
            // Re-entrancy guard: the calls below can raise VisibleChanged or window messages that
            // come back here.
            if (isSyncMainPanelStateExecuting)
                return;

            isSyncMainPanelStateExecuting = true;

            try
            {
                var isMainPanelVisible = MainPanel.Visible;
                var isMainPanelVisibilityChanged = prevIsMainPanelVisible != isMainPanelVisible;

                prevIsMainPanelVisible = isMainPanelVisible;

                var needAttachWinProcHook = visible && MainPanel.IsHandleCreated && !MainPanel.IsDisposed && isMainPanelVisible;
                var isHookAttatched = mainPanelHookHandle != IntPtr.Zero;

                // The hook is attached only while the panel should show and the main panel is
                // visible, and removed once either stops.
                if (needAttachWinProcHook != isHookAttatched)
                {
                    if (needAttachWinProcHook)
                    {
                        // The hierarchy must be filled before the hook is attached, as the hook
                        // proc ignores windows not in the set.
                        CollectMainPanelHierarchy();
                        AttachWinProcHook();
                        SyncSidePanelState();
                    }
                    else
                    {
                        // The side panel is synced while the hook is still attached, then the hook
                        // and hierarchy are dropped.
                        SyncSidePanelState();
                        DetachWinProcHook();
                        mainPanelHierarchy.Clear();
                    }
                }

                // When the main panel's visibility changes while the hook is needed, its parents
                // may have changed, so the side panel, hook and hierarchy are rebuilt from
                // scratch.
                if (needAttachWinProcHook && isMainPanelVisibilityChanged)
                {
                    DestroySidePanel();
                    DetachWinProcHook();
                    mainPanelHierarchy.Clear();

                    CollectMainPanelHierarchy();
                    AttachWinProcHook();
                    SyncSidePanelState();
                }
            }
            finally
            {
                isSyncMainPanelStateExecuting = false;
            }
        }

        private void SyncSidePanelState()
        {
            if (isSyncSidePanelStateExecuting)
                return;

            isSyncSidePanelStateExecuting = true;

            try
            {
                var appWindowHandle = appWindowProvider();

                // The side panel is owned by the app window, so a new app window handle forces it
                // to be recreated under the new owner.
                if (appWindowHandle != lastAppWindowHandle)
                    DestroySidePanel();

                lastAppWindowHandle = appWindowHandle;

                var isMainPanelVisible = MainPanel.IsHandleCreated && !MainPanel.IsDisposed && WinApi.IsWindowVisible(MainPanel.Handle);
                var isSidePanelVisible = visible && isMainPanelVisible && WinApi.IsWindowVisible(appWindowHandle);

                // Nothing is done unless the computed visibility differs from the last applied
                // one.
                if (actualIsVisible == isSidePanelVisible)
                    return;

                if (isSidePanelVisible)
                {
                    if (sidePanel == null)
                        CreateSidePanel();

                    sidePanel.Visible = true;
                }
                else if (sidePanel != null)
                {
                    // If only the side panel should hide, it is kept for reuse; if the main panel
                    // itself is hidden, the side panel is destroyed.
                    if (isMainPanelVisible)
                        sidePanel.Visible = false;
                    else
                        DestroySidePanel();
                }

                actualIsVisible = isSidePanelVisible;
            }
            finally
            {
                isSyncSidePanelStateExecuting = false;
            }
        }

        private void CreateSidePanel()
        {
            if (sidePanel != null)
                return; // Already created.

            // Create a new side panel using the external factory.
            sidePanel = sidePanelFactory();
            // Location, size and content are applied once the handle exists, because Show may
            // create the window later.
            sidePanel.HandleCreated += (s, e) => OnSidePanelHandleCreated();

            // Assign IWin32Window, so it can be a child window of the Melnotro app window.
            var win32Window = new NativeWindow();
            // The app window handle is wrapped so Show can take it as the owner.
            win32Window.AssignHandle(appWindowProvider());

            // Show the side panel.
            sidePanel.Show(win32Window);
        }

        private void DestroySidePanel()
        {
            if (sidePanel == null || isDestroySidePanelExecuting)
                return;

            isDestroySidePanelExecuting = true;

            try
            {
                // Content is detached before Close so the UI element is not disposed with the form
                // and can be reused.
                sidePanel.Visible = false;
                sidePanel.Content = null;
                sidePanel.Close();
                sidePanel = null;
                actualIsVisible = false;
            }
            finally
            {
                isDestroySidePanelExecuting = false;
            }
        }

        private void AttachWinProcHook()
        {
            var threadId = WinApi.GetWindowThreadProcessId(MainPanel.Handle, out var processId);
            // WH_CALLWNDPROCRET on the main panel's thread reports messages after the owning
            // window has processed them.
            mainPanelHookHandle = WinApi.SetWindowsHookEx(WinApi.HookType.WH_CALLWNDPROCRET, mainPanelHookProc, IntPtr.Zero, threadId);
        }

        private void DetachWinProcHook()
        {
            WinApi.UnhookWindowsHookEx(mainPanelHookHandle);
            mainPanelHookHandle = IntPtr.Zero;
        }

        private void OnSidePanelHandleCreated()
        {
            UpdateSidePanelLocation();
            UpdateSidePanelSize();
            UpdateSidePanelContent();
        }

        private void CollectMainPanelHierarchy()
        {
            // Using the main panel hWnd collect all parent hWnds.

            mainPanelHierarchy.Add(MainPanel.Handle);

            // The direct parent is always added, even when it is itself the stop window.
            var prevParent = WinApi.GetParent(MainPanel.Handle);

            mainPanelHierarchy.Add(prevParent);

            mainPanelRefContainer = IntPtr.Zero;
            isPopup = false;

            var prevParentStyle = (WinApi.WindowStyles)(uint)WinApi.GetWindowLong(prevParent, WinApi.WindowLongFlags.GWL_STYLE);

            var nextParent = WinApi.GetParent(prevParent);

            // We search for the highest resizable or popup parent because it can be detached and resized independently and AMF state can be an additional side panel.
            while (nextParent != IntPtr.Zero && (!prevParentStyle.HasFlag(WinApi.WindowStyles.WS_THICKFRAME) && !prevParentStyle.HasFlag(WinApi.WindowStyles.WS_POPUP)))
            {
                prevParent = nextParent;
                mainPanelHierarchy.Add(prevParent);

                prevParentStyle = (WinApi.WindowStyles)(uint)WinApi.GetWindowLong(prevParent, WinApi.WindowLongFlags.GWL_STYLE);

                var className = GetWindowClassName(prevParent);

                // In Melnotro 19.6 and later, the DXP under Melnotro Designer theme uses internal popups for Server Panels.
                // These popups have class names:
                // - TCustomForm for docked (not detached/floating) Server Panels.
                // - TPopupPanel for detached (floating) Server Panels.
                if (mainPanelRefContainer == IntPtr.Zero)
                {
                    // Only the first container of these classes found on the way up is kept.
                    if (className == PanelContainerClassCustomForm || className == PanelContainerClassPopupPanel)
                    {
                        mainPanelRefContainer = prevParent;
                        isCustomForm = className == PanelContainerClassCustomForm;
                    }
                }

                nextParent = WinApi.GetParent(prevParent);
            }

            // Ancestors above the stop window are added too, since moving any of them moves the
            // panel.
            var ancestor = prevParent;

            while (ancestor != IntPtr.Zero)
            {
                mainPanelHierarchy.Add(ancestor);
                ancestor = WinApi.GetParent(ancestor);
            }

            if (mainPanelRefContainer == IntPtr.Zero)
                mainPanelRefContainer = prevParent;

            isPopup = prevParentStyle.HasFlag(WinApi.WindowStyles.WS_POPUP);
            // For a popup, the container is its parent; placement then uses the monitor work area
            // instead.
            appContainerHandle = isPopup ? WinApi.GetParent(prevParent) : prevParent;
        }

        private void UpdateSidePanelLocation()
        {
            if (isUpdateSidePanelLocationExecuting)
                return;

            isUpdateSidePanelLocationExecuting = true;

            try
            {
                WinApi.RECT appContainerRect;

                if (isPopup)
                {
                    var monitor = WinApi.MonitorFromWindow(MainPanel.Handle, 0);
                    if (monitor == IntPtr.Zero)
                        return;

                    var monitorInfo = new WinApi.MonitorInfoEx();
                    monitorInfo.Init();

                    WinApi.GetMonitorInfo(monitor, ref monitorInfo);
                    appContainerRect = monitorInfo.WorkArea;
                }
                else
                {
                    var appContainerOrigin = new WinApi.POINT { X = 0, Y = 0 };

                    // The client rectangle is relative to the window, so it is offset by the
                    // client origin in screen coordinates.
                    WinApi.ClientToScreen(appContainerHandle, ref appContainerOrigin);
                    WinApi.GetClientRect(appContainerHandle, out appContainerRect);

                    appContainerRect.Left += appContainerOrigin.X;
                    appContainerRect.Top += appContainerOrigin.Y;
                    appContainerRect.Right += appContainerOrigin.X;
                    appContainerRect.Bottom += appContainerOrigin.Y;
                }

                WinApi.GetWindowRect(MainPanel.Handle, out WinApi.RECT mainRect);
                WinApi.GetWindowRect(mainPanelRefContainer, out WinApi.RECT refRect);

                // Docked custom forms get a wider gap: 6 pixels instead of 2.
                var x = isCustomForm ? (Spacing * 3) : Spacing;

                var refLeftSpace = refRect.Left - appContainerRect.Left;
                var refRightSpace = appContainerRect.Right - refRect.Right;

                var leftLocation = refRect.Left - sidePanel.Width - x;

                // The panel goes to the left of the reference window; only when that would start
                // at a negative x and there is more room on the right is it placed to the right.
                if (leftLocation < 0 && refRightSpace > refLeftSpace)
                    leftLocation = refRect.Right + x;

                sidePanel.SetDesktopLocation(leftLocation, mainRect.Top);

                // The extra height lets the side panel scroll past the main panel height.
                sidePanel.Height = MainPanel.UIElementHost.Height + Spacing; // Needs for proper scroll view support where height could be more than main panel height.
            }
            finally
            {
                isUpdateSidePanelLocationExecuting = false;
            }
        }

        private string GetWindowClassName(IntPtr hwnd)
        {
            var sb = new StringBuilder(256);

            // Class names longer than 255 characters are cut off, which would fail the container
            // class checks.
            WinApi.GetClassName(hwnd, sb, sb.Capacity);
            return sb.ToString();
        }

        private IntPtr MainPanelHookProc(int code, IntPtr wparam, IntPtr lparam)
        {
            try
            {
                var ret = Marshal.PtrToStructure<WinApi.CWPRETSTRUCT>(lparam);

                if (mainPanelHierarchy.Contains(ret.hWnd))
                {
                    switch (ret.message)
                    {
                        case WinApi.WindowMessages.WM_MOVE:
                        case WinApi.WindowMessages.WM_SIZE:
                        case WinApi.WindowMessages.WM_ACTIVATE:
                        case WinApi.WindowMessages.WM_SHOWWINDOW:
                        case WinApi.WindowMessages.WM_WINDOWPOSCHANGING:
                        case WinApi.WindowMessages.WM_WINDOWPOSCHANGED:
                        case WinApi.WindowMessages.WM_SIZING:
                        case WinApi.WindowMessages.WM_MOVING:
                            // The state is synced first so a hidden side panel is destroyed or
                            // hidden before its location is updated.
                            SyncSidePanelState();

                            if (sidePanel != null)
                                UpdateSidePanelLocation();
                            break;
                    }
                }
            }
            catch
            {
                // Ignore any exceptions here because any unexpected exception can stop the whole plugin loading process.
            }

            // The next hook is always called, even after an exception, so other hooks on the
            // thread keep receiving messages.
            return new IntPtr(WinApi.CallNextHookEx(mainPanelHookHandle, code, wparam, lparam));
        }

        #endregion
    }
}
