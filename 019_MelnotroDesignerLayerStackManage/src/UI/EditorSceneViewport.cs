/*
 * A double-buffered, white Windows Forms surface that hosts one IEditorView as its root. It places
 * that view inside the view's margin and hands painting to it. Layout runs again whenever the
 * viewport resizes, the root view is replaced or the root view reports a margin change.
 */
namespace Melnotro.Designer.LayerStackManager.UI
{
    using System;
    using System.ComponentModel.Composition;
    using System.Windows.Forms;
    using System.Drawing;
    using Melnotro.Designer.LayerStackManager.Interfaces.UI;

    internal class EditorSceneViewport : Control
    {
        #region Methods
        public EditorSceneViewport()
        {
            // Together these three styles let OnPaint draw into an off-screen buffer without a
            // separate background erase, which cuts flicker.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.UpdateStyles();
            this.BackColor = Color.White;
        }

        public void Initialize()
        {
        }

        #endregion

        #region Events
        protected override void OnSizeChanged(System.EventArgs e)
        {
            base.OnSizeChanged(e);
            this.LayoutRoot();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (this.rootView != null)
                this.rootView.Paint(e);
        }


        #endregion

        #region Private variables and methods

        #region Properties
        public IEditorView RootView
        {
            get { return this.rootView; }
            set
            {
                // Setting the same view again returns early, so the margin handler is never
                // subscribed twice.
                if (this.rootView == value)
                    return;
                // Unhooking the old view stops its margin changes from triggering layout here.
                if (this.rootView != null)
                    this.rootView.MarginChanged -= new EventHandler(RootView_MarginChanged);
                this.rootView = value;
                if (this.rootView != null)
                    this.rootView.MarginChanged += new EventHandler(RootView_MarginChanged);
                this.LayoutRoot();
            }
        }
        #endregion

        #region RootView Event Handling
        void RootView_MarginChanged(object sender, EventArgs e)
        {
            LayoutRoot();
        }
        #endregion

        #region Layout of the RootView
        private void LayoutRoot()
        {
            IEditorView view = this.RootView;
            if (view != null)
            {
                Padding margin = view.Margin;
                view.Location = new System.Drawing.Point(margin.Left, margin.Top);
                // Padding.Size is the margin's total width and height. For example, a 400x300
                // viewport with margins 10,5,10,5 puts the view at (10,5) with a size of 380x290.
                view.Size = this.Size - margin.Size;
                this.Refresh();
            }
        }
        #endregion

        public GraphicsViewMode GraphicsMode
        {
            get { return rootView.GraphicsMode; }
            set { rootView.GraphicsMode = value; }
        }

        private IEditorView rootView;
        #endregion
    }
}
