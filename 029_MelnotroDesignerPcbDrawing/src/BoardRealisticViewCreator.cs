/*
 * Registers through MEF the editor for BoardRealisticView items, which start from the document's
 * default scale. In multi-board documents a new view also gets the current view configuration of
 * the opened HarnessLayoutDrawing server document that belongs to its source document. It is then
 * given a Custom view side and has its data retrieved at once.
 */
using System;
using System.ComponentModel.Composition;

using Melnotro.Designer.PcbDrawing;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.DataRetrieval.Mba;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.View;

namespace Melnotro.Designer.PcbDrawing
{
    [Export(typeof(IDrawingItemEditor))]
    class BoardRealisticViewCreator : DrawingItemEditorBase
    {
        /// <see cref="AbstractDrawingItemEditor.ItemType"/>
        public override DrawingDocumentItemType ItemType { get { return DrawingDocumentItemType.BoardRealisticView; } }

        BoardRealisticView View { get { return (BoardRealisticView)Item; } }

        /// <summary>
        /// Supplied by MEF composition and used only for multi-board documents.
        /// </summary>
        [Import]
        IMbaDataRetrievalService mbaDataRetrievalService;

        /// <see cref="AbstractDrawingItemEditor.CreateItem"/>
        public override DrawingDocumentItem CreateNewItem()
        {
            return new BoardRealisticView(EditingData.UI.Document);
        }

        /// <see cref="AbstractDrawingItemEditor.InitializeNewItem"/>
        public override void InitializeNewItem()
        {
            View.Scale = EditingData.UI.Document.DocumentOptions.Scale.Clone();

            // Initialize a default view configuration in case this is a multi-board harness doc drawing.
            if (EditingData.UI.Document.DocumentKind.IsMultiBoardDocument())
            {
                var sourceDocumentOwner = BoardDiscoveryService.GetSourceDocumentNameFirstIfNotExists(View.Document);
                var serverDocument = BoardDiscoveryService.GetOpenedServerDocument("HarnessLayoutDrawing",
                                                                                   sourceDocumentOwner);
                var viewConfiguration = mbaDataRetrievalService.GetCurrentViewConfiguration(serverDocument);
                View.ViewConfiguration = new Tuple<string, string>(string.Empty, viewConfiguration);
                View.ViewSide = BoardRealisticViewSide.Custom;

                // Data is retrieved only after the configuration and side are set;
                // RetrieveDataOnCreation also requires a PCB document.
                this.RetrieveItemData(Item);
            }
        }

        /// <see cref="DrawingItemEditorBase.RetrieveDataOnEndEdit"/>
        public override bool RetrieveDataOnEndEdit
        {
            // After editing ends, data is retrieved again only when the edit was a control point
            // drag.
            get { return EditingData.EditingMode == DrawingItemEditingMode.ControlPointDrag; }
        }

        /// <see cref="DrawingItemEditorBase.RetrieveDataOnCreation"/>
        public override bool RetrieveDataOnCreation
        {
            // Creation-time retrieval needs both the base setting and a PCB document.
            get { return base.RetrieveDataOnCreation && EditingData.UI.Document.DocumentKind.IsPCBDocument(); }
        }
    }
}
