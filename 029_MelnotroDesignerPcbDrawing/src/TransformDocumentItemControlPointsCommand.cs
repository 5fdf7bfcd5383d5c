using System.Linq;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing
{
    /// <summary>
    /// Moves every control point of an item through a transform (a rotation about a point, ...);
    /// Rollback moves them through the inverse transform the caller gives.
    /// </summary>
    internal class TransformDocumentItemControlPointsCommand : CommandBase
    {
        public TransformDocumentItemControlPointsCommand(DrawingDocument document, IDrawingDocumentRenderer documentRenderer, DrawingDocumentPage page,
            DrawingDocumentItem item, Transform transform, Transform inverseTransform)
        {
            Document = document;
            DocumentRenderer = documentRenderer;
            Page = page;
            Item = item;
            Transform = transform;
            InverseTransform = inverseTransform;
        }

        public IDrawingDocumentRenderer DocumentRenderer { get; }

        public DrawingDocumentPage Page { get; }

        public DrawingDocumentItem Item { get; }

        public Transform Transform { get; }

        public Transform InverseTransform { get; }

        public override void Execute()
        {
            Apply(Transform);
        }

        public override void Rollback()
        {
            Apply(InverseTransform);
        }

        private void Apply(Transform transform)
        {
            var renderer = DocumentRenderer.GetPageRenderer(Page).GetItemRenderer(Item);
            // Every point is marked active so the renderer applies all of them.
            var points = renderer.ControlPoints
                .Select(point =>
                {
                    point.Location = transform.Transform(point.Location);
                    point.Active = true;
                    return point;
                })
                .ToArray();
            renderer.ApplyControlPointLocations(points);
        }
    }
}
