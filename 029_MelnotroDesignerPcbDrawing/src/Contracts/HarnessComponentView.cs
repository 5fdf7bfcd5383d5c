/*
 * Describes a board view focused on one component, identified by its designator, with a view side
 * and a component line style. The designator is exposed through the generic item-parameter lookup
 * and is used to find the matching bill-of-materials entry in the board data. Cloning builds a new
 * view on the target document, copies the base state through CopyFrom, and then copies the fields
 * specific to this view.
 */
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public class HarnessComponentView : BoardViewBase
    {
        public override DrawingDocumentItemType ItemType => DrawingDocumentItemType.HarnessComponentView;

        private LineStyle componentLineStyle;
        private BoardAssemblyViewSide viewSide;
        private string designator;

        /// <summary>
        /// Assigning an unchanged value raises no notification. Both constructors assign through
        /// this property, so a non-null designator raises one notification during construction.
        /// </summary>
        public string Designator
        {
            get => this.designator;
            set
            {
                if (this.designator != value)
                {
                    this.designator = value;
                    this.OnPropertyChanged(nameof(Designator));
                }
            }
        }

        /// <summary>
        /// The getter passes the stored style to ActualizeLineStyle before returning it, so every
        /// read goes through that step.
        /// </summary>
        public LineStyle ComponentLineStyle
        {
            get
            {
                ActualizeLineStyle(componentLineStyle);
                return componentLineStyle;
            }
            set => Set(ref componentLineStyle, value);
        }

        public BoardAssemblyViewSide ViewSide
        {
            get => viewSide;
            set => Set(ref viewSide, value);
        }

        public HarnessComponentView(DrawingDocument document, Interfaces.Board.IPcbBoardReference boardReference = null, string componentDesignator = null)
            : base(document, boardReference)
        {
            Designator = componentDesignator;
        }

        public HarnessComponentView(int id, string designator)
            : base(id)
        {
            Designator = designator;
        }

        public override DrawingDocumentItem Clone(DrawingDocument document, CloneTarget target)
        {
            var copy = new HarnessComponentView(document);
            CopyTo(copy);

            return copy;
        }

        /// <summary>
        /// Base state is copied first and the fields of this class after it. The line style is
        /// cloned so the two views do not share one style object.
        /// </summary>
        private void CopyTo(HarnessComponentView target)
        {
            target.CopyFrom(this);
            target.ViewSide = ViewSide;
            target.ComponentLineStyle = ComponentLineStyle.Clone();
            target.Designator = Designator;
        }

        /// <summary>
        /// When the title is hidden or blank, the caption is the item-type caption followed by a
        /// fixed suffix; otherwise it is the title text itself.
        /// </summary>
        public override string GetCaption()
        {
            if (!Title.IsShow || string.IsNullOrWhiteSpace(Title.Title))
            {
                return $"{GetItemTypeCaption()} - =ViewSide";
            }

            return Title.Title;
        }

        public override string GetItemParam(string paramName)
        {
            if (paramName == nameof(Designator))
            {
                return Designator;
            }

            return base.GetItemParam(paramName);
        }

        /// <summary>
        /// Yields the base names first and then Designator, which is the one extra name that
        /// GetItemParam answers.
        /// </summary>
        public override IEnumerable<string> GetItemParamNames()
        {
            foreach(var paramName in base.GetItemParamNames())
            {
                yield return paramName;
            }

            yield return nameof(Designator);
        }

        /// <summary>
        /// Returns null when there is no board data, no bill of materials, or no component whose
        /// designator equals this view's. If several components match under
        /// HarnessGlobals.BomOptions, the first one wins.
        /// </summary>
        public Interfaces.Data.Document.Board.BillOfMaterials.BoardComponent GetBoardComponent()
        {
            var board = BoardData;
            if (board == null) { return null; }

            var bom = board.BillOfMaterials;
            if (bom == null) { return null; }

            var options = HarnessGlobals.BomOptions;
            return bom.GetComponents(options).FirstOrDefault(comp => comp.Designator == Designator);
        }
    }
}
