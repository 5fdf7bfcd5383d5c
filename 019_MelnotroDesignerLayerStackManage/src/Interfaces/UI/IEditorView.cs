/*
 * Contract for a node in a tree of drawable views: each view has a parent and an observable list
 * of child views, a location, size and margin, and takes part in layout, painting and hit testing.
 * Initialize takes the scene object it draws on, SuspendLayout and ResumeLayout bracket batches of
 * changes, and InvalidatePreferredSize marks the preferred size as stale.
 */
namespace Melnotro.Designer.LayerStackManager.Interfaces.UI {
    using Melnotro.Designer.LayerStackManager.UI;
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    
    internal interface IEditorView : IDisposable {
        void Initialize(object scene);

        Point Location { get; set; }

        Size Size { get; set; }

        Rectangle Bounds { get; }

        Size PreferredSize { get; }

        void InvalidatePreferredSize();

        Padding Margin { get; set; }

        event EventHandler MarginChanged;

        void PerformLayout();

        ObservableCollectionEx<IEditorView> ChildViews { get; }

        IEditorView Parent { get; set; }

        void SuspendLayout();

        void ResumeLayout();

        void Paint(PaintEventArgs e);

        void Refresh();

        IEditorView HitTest(Point point);

        GraphicsViewMode GraphicsMode { get; set; }
    }
}
