/*
 * Base contract for board property panels that adds view scale and orthogonal rotation choices to
 * an element item collection view model. Through IElementItemCollectionViewModel it also carries a
 * Title and the IPropertiesViewModel members. Scale can be set in three ways: a preset from
 * StandardViewScaleItems, the selected Scale, or a numeric CustomScale guarded by UseCustomScale.
 */
using System.ComponentModel;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Contracts.Dialogs;
using Melnotro.Designer.PcbDrawing.Implementation.Commands;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.MVVM;
using Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers;
using Melnotro.Designer.PcbDrawing.Interfaces.Editing.Properties;
using OccProxy;
using System.Collections.Generic;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels.Board;
using Melnotro.Common.Dialogs;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels.ElementItems.LinkedTextElementItem;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels.Dimensions;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels.ElementItems;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Actions;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Actions.Undo;
using Melnotro.Designer.PcbDrawing.Implementation.Model.DataStructures;
using Melnotro.Designer.PcbDrawing.Implementation.UI;
using Melnotro.Designer.PcbDrawing.Implementation.UI.Dialogs;
using Melnotro.Designer.PcbDrawing.Implementation.UI.Dialogs.ModalDialog.Board;
using Melnotro.Designer.PcbDrawing.Implementation.View.DocumentView;
using Melnotro.Designer.PcbDrawing.Implementation.View.Properties.IconResources;
using Melnotro.Designer.PcbDrawing.Implementation.View.Properties.LocatedFont;
using Melnotro.Designer.PcbDrawing.Implementation.View.Properties.UnitFormatted;
using Melnotro.Designer.PcbDrawing.Interfaces;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.Dimension;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.Layers;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.ReportTable;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.DesignNotes;
using Melnotro.Designer.PcbDrawing.Interfaces.InjectServices;
using Melnotro.Designer.PcbDrawing.Interfaces.InfraStructure.Editing;
using Melnotro.Designer.PcbDrawing.Interfaces.OrthoGraphics.Base;
using Melnotro.Designer.PcbDrawing.Services;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    /// <summary>
    /// Inherits Title, so every board properties view model also offers linked-text editing of its
    /// title.
    /// </summary>
    public interface IBoardPropertiesViewModelBase : IElementItemCollectionViewModel
    {
        /// <summary>
        /// Items are typed as object while Rotation is OrthogonalRotation, so whatever selects from
        /// this list must produce values that fit Rotation.
        /// </summary>
        IEnumerable<object> OrthogonalRotationItems { get; }

        /// <summary>
        /// Preset scale values offered for selection; the currently chosen one is held in Scale.
        /// </summary>
        IEnumerable<Scale> StandardViewScaleItems { get; }

        /// <summary>
        /// Switch between the preset Scale and CustomScale. The contract does not fix how the two
        /// combine, so each implementation decides which value is in effect when this is true.
        /// </summary>
        bool UseCustomScale { get; set; }

        /// <summary>
        /// Free numeric scale used alongside UseCustomScale rather than a Scale object.
        /// </summary>
        double CustomScale { get; set; }

        /// <summary>
        /// Read-only, so the implementation alone decides when the font edit button is enabled.
        /// </summary>
        bool EnabledFontButtonEdit { get; }

        Scale Scale { get; set; }

        OrthogonalRotation Rotation { get; set; }
    }
}
