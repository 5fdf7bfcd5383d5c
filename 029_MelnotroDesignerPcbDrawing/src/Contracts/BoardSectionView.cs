/*
 * Describes a board section view that carries a BoardSectionInformation value in addition to the
 * cutting settings inherited from SectionViewBase. GetState and SetState add that value to the
 * saved state. GetVariant and GetComponentDisplaySettings read the variant and the component
 * settings of the assembly view named by SourceViewId. Clone copies every section setting onto a
 * new view.
 */
using Melnotro.Designer.PcbDrawing.Helpers;
using Melnotro.Designer.PcbDrawing.Interfaces.Board;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.View;
using Melnotro.Designer.PcbDrawing.Shared;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public class BoardSectionView : SectionViewBase
    {
        public BoardSectionView(DrawingDocument document, IPcbBoardReference boardReference = null)
            : base(document, boardReference)
        {
        }

        public BoardSectionView(int id) : base(id)
        {
        }

        private BoardSectionInformation sectionInformation;

        public BoardSectionInformation SectionInformation
        {
            get { return sectionInformation; }
            set { Set(ref sectionInformation, value); }
        }

        public override SectionViewStateBase GetState()
        {
            // Saves the inherited positioning fields together with SectionInformation, so that
            // SetState can restore both later.
            return new BoardSectionViewState
            {
                PositioningMode = PositioningMode,
                CuttingLineOffset = CuttingLineOffset,
                DisplayEndPointOffset = DisplayEndPointOffset,
                DisplayStartPointOffset = DisplayStartPointOffset,
                FlipViewDirection = FlipViewDirection,
                SectionInformation = SectionInformation
            };
        }

        public override void SetState(SectionViewStateBase state)
        {
            // A plain SectionViewStateBase leaves SectionInformation unchanged; in either case the
            // base applies the shared fields afterwards.
            if (state is BoardSectionViewState section)
            {
                SectionInformation = section.SectionInformation;
            }
            base.SetState(state);
        }
        public override DrawingDocumentItemType ItemType => DrawingDocumentItemType.BoardSectionView;

        public string GetVariant()
        {
            if (SourceViewId != null)
            {
                // Searches all pages of the document for an assembly view whose Id matches
                // SourceViewId, rather than using the cached SourceView. Cast relies on every item
                // with the BoardAssemblyView type being that class. Returns null when SourceViewId
                // is null or no view matches.
                var originalView = Document.Pages.SelectMany(p => p.Items).Where(i => i.ItemType == DrawingDocumentItemType.BoardAssemblyView).Cast<BoardAssemblyView>().FirstOrDefault(i => i.Id == SourceViewId);
                if (originalView != null)
                    return originalView.Variant;
            }

            return null;

        }
        public IReadOnlyDictionary<string, ComponentDisplaySettings> GetComponentDisplaySettings()
        {
            if (SourceViewId != null)
            {
                // Uses the same lookup as GetVariant and returns the assembly view's per-component
                // settings, or null.
                var originalView = Document.Pages.SelectMany(p => p.Items).Where(i => i.ItemType == DrawingDocumentItemType.BoardAssemblyView).Cast<BoardAssemblyView>().FirstOrDefault(i => i.Id == SourceViewId);
                if (originalView != null)
                    return originalView.ComponentDisplaySettings;
            }

            return null;

        }

        public override DrawingDocumentItem Clone(DrawingDocument document, CloneTarget target)
        {
            // The clone is created with no board reference, and CopyFrom copies the common view
            // data before the section fields below are set.
            var clone = new BoardSectionView(document, null);

            clone.CopyFrom(this);

            clone.CuttingLineDisplayMode = this.CuttingLineDisplayMode;
            clone.ShowCuttingLineConnector = this.ShowCuttingLineConnector;
            // Line, fill, scale and arrow styles are cloned so the copy can be restyled on its
            // own. The other values, SectionInformation included, are assigned as is.
            clone.CuttingLineConnectorLineStyle = this.CuttingLineConnectorLineStyle.Clone();
            clone.CutContourFillStyle = this.CutContourFillStyle.Clone();
            clone.CuttingLineOffset = this.CuttingLineOffset;
            clone.CuttingLineStyle = this.CuttingLineStyle.Clone();
            clone.DisplayEndPointOffset = this.DisplayEndPointOffset;
            clone.DisplayStartPointOffset = this.DisplayStartPointOffset;
            clone.FlipViewDirection = this.FlipViewDirection;
            clone.Label = this.Label;
            clone.Location = this.Location;
            clone.Rotation = this.Rotation;
            clone.PositioningMode = this.PositioningMode;
            clone.Scale = this.Scale.Clone();
            clone.SliceSection = this.SliceSection;
            clone.SourceViewId = this.SourceViewId;
            clone.SectionInformation = this.SectionInformation;
            clone.ArrowStyle = this.ArrowStyle.Clone();

            return clone;
        }
    }
}
