/*
 * A framework element that hosts the given drawing visuals as its visual children so that WPF
 * renders them. The count and indexer overrides expose the collection, which is filled once in the
 * constructor.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace Melnotro.Designer.PcbDrawing.Implementation.UI.Dialogs.ViewModels
{
    public class DrawingVisualHost : FrameworkElement
    {
        private VisualCollection children;

        public DrawingVisualHost(params DrawingVisual[] visuals)
        {
            // Passing this element as the parent makes each visual added here one of its children.
            children = new VisualCollection(this);

            foreach (var v in visuals)
            {
                children.Add(v);
            }
        }

        protected override int VisualChildrenCount
        {
            get { return children.Count; }
        }

        protected override Visual GetVisualChild(int index)
        {
            if (index < 0 || index >= children.Count)
            {
                throw new ArgumentOutOfRangeException();
            }

            return children[index];
        }
    }
}
