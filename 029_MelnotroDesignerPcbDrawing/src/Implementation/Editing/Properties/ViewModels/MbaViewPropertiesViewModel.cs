/*
 * A property-grid view model for a board assembly view. It edits scale, line style and alignment,
 * and changes the projection parameters (view side and selected part ids). Projection changes
 * clone the model's parameters and apply the clone through a property-change command that deletes
 * dependent items. They are wrapped in BeginItemsUpdate/EndItemsUpdate and followed by
 * RetrieveActualInformation. Part selection goes through a dialog opened by a lazily created relay
 * command.
 */
using System.ComponentModel.Composition;
using System.Windows.Input;
using ICommand = System.Windows.Input.ICommand;
using Melnotro.Controls.Wpf;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.UI.Dialogs.ViewModels;
using Melnotro.Designer.PcbDrawing.Interfaces.UI.Dialogs;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
	public class MbaViewPropertiesViewModel : BoardPropertiesViewModelBase<MbaView>
	{
        /// <summary>
        /// Set by MEF composition through the Import attribute, not by the constructor.
        /// </summary>
        [Import]
        private IDialogService dialogServise;

        private ObservableCollectionEx<BoardAssemblyProjectionSide> viewSideItems;
		private ICommand displaySelectPartsCommand;

		public MbaViewPropertiesViewModel(IMeasurementUnitConversionsProvider unitsConversionsProvider, IComponentCompositionService componentCompositionService, IDrawingDocumentUI ui
			, PropertiesEditingUiMode uiMode = PropertiesEditingUiMode.ObjectProperties) : base(unitsConversionsProvider, componentCompositionService, ui, uiMode)
		{ }

        public Scale Scale
        {
            get => Model?.Scale;
            set
            {
                if (Model.Scale != value)
                {
                    ExecutePropertyChangeCommand(nameof(Scale), value);
                    OnPropertyChanged(nameof(Scale));
                }
            }
        }

        /// <summary>
        /// A fixed list of six projection sides, created on first read and then reused.
        /// </summary>
        public ObservableCollectionEx<BoardAssemblyProjectionSide> ViewSideItems
		{
			get
			{
				return viewSideItems ?? (viewSideItems = new ObservableCollectionEx<BoardAssemblyProjectionSide>()
				{
					BoardAssemblyProjectionSide.Top,
					BoardAssemblyProjectionSide.Bottom,
					BoardAssemblyProjectionSide.Left,
					BoardAssemblyProjectionSide.Right,
					BoardAssemblyProjectionSide.Front,
					BoardAssemblyProjectionSide.Back
				});
			}
		}

		public BoardAssemblyProjectionSide ViewSide
		{
			get => Model?.ProjectionParams.ViewSide ?? BoardAssemblyProjectionSide.Top;
			set
			{
				if (Model.ProjectionParams.ViewSide != value)
				{
					// The clone keeps the model's own parameters unchanged, so the command
					// receives a separate object with only ViewSide altered.
					MbaProjectionParams newParams = Model.ProjectionParams.Clone();
					newParams.ViewSide = value;
					BeginItemsUpdate();
					// The finally block makes EndItemsUpdate run even if the command or the
					// refresh throws, so every Begin is matched by an End.
					try
					{
						ExecutePropertyChangeCommand(nameof(MbaView.ProjectionParams),
							x => newParams,
							x => Ui?.Actions.DeleteAllItemsDependentFrom(x));
						RetrieveActualInformation();
					}
					finally
					{
						EndItemsUpdate();
					}
					// Notification is raised only after the update bracket has closed.
					OnPropertyChanged(nameof(ViewSide));
				}
			}
		}

        public LineStyle BoardShapeLineStyle
		{
			// With no model, a new default LineStyle is returned.
			get => Model?.BoardShapeLineStyle ?? new LineStyle();
			set
			{
				if (Model.BoardShapeLineStyle != value)
				{
					ExecutePropertyChangeCommand(nameof(BoardShapeLineStyle), value);
					OnPropertyChanged(nameof(BoardShapeLineStyle));
				}
			}
		}

		public AlignmentPoly Alignment
		{
			// With no model, the alignment reads as Left and Bottom.
			get => AligmentPolyHelper.FromAligments(Model?.HorizontalAlignment ?? HorizontalAlignment.Left, Model?.VerticalAlignment ?? VerticalAlignment.Bottom);
			set
			{
				AligmentPolyHelper.ToAligments(value, out HorizontalAlignment horizontal, out VerticalAlignment vertical);
				// All three changes share one transaction. Each item's Location is first
				// re-applied from its own current value, then both alignment properties are set.
				CommandsService.DoInMultyCommandTransaction(() =>
				{
					ExecutePropertyChangeCommand(nameof(MbaView.Location), item => item.Location);
					base.ExecutePropertyChangeCommand(nameof(MbaView.HorizontalAlignment), horizontal);
					base.ExecutePropertyChangeCommand(nameof(MbaView.VerticalAlignment), vertical);
				});
			}
		}
		private void ExecuteSelectPartsCommand()
		{
            // Without a part list on the board data there is nothing to choose from, so no dialog
            // opens.
            if (Model?.BoardData?.MbaInfo?.Parts == null) 
                return;

            // The dialog receives the current part ids and all board parts, and the selection is
            // used only when it returns true.
            if (dialogServise.ShowDialog<SelectMbaPartsViewModel, int[]>(PcbDrawing.Properties.Resources.Label_Parts, out int[] result, Model.ProjectionParams.PartIds, Model.BoardData.MbaInfo.Parts) == true)
            {
                MbaProjectionParams newParams = Model.ProjectionParams.Clone();
                // A full selection is stored as null. For example, with 5 parts, picking 3 stores
                // those 3 ids, while picking all 5 stores null. A null result also stores null,
                // since null?.Length is null and so differs from 5.
                if (result?.Length != Model.BoardData.MbaInfo.Parts.Length)
                {
                    newParams.PartIds = result;
                }
                else
                {
                    newParams.PartIds = null;
                }
                BeginItemsUpdate();
                try
                {
                    ExecutePropertyChangeCommand(nameof(MbaView.ProjectionParams),
                        x => newParams,
                        x => Ui?.Actions.DeleteAllItemsDependentFrom(x));
                    RetrieveActualInformation();
                }
                finally
                {
                    EndItemsUpdate();
                }
                OnPropertyChanged(nameof(ViewSide));
            }
        }

		/// <summary>
		/// Created on first read and cached. The command parameter is ignored.
		/// </summary>
		public ICommand DisplaySelectPartsCommand => displaySelectPartsCommand ?? (displaySelectPartsCommand = new RelayCommand<object>(o => ExecuteSelectPartsCommand()));
	}
}
