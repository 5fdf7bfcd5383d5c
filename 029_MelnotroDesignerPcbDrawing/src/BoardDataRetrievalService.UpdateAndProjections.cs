/*
 * Refreshes the board data behind a drawing document and queues 3D projection work for background
 * tasks. UpdateBoardInformation wraps the refresh in BeginUpdate/EndUpdate.
 * InternalUpdateBoardInformation then checks assembly variants, clears and reloads the shared
 * board data, retrieves data for each board item in priority order, and waits for background
 * tasks. After that it reloads failed projections for each view side in use and reports errors to
 * the Messages panel. If any step throws, the snapshot in context.OldData is copied back and the
 * exception is rethrown. The projection methods combine the exported board model with visible
 * component shapes into one OCC shape and give clones of it to ProjectionTasks.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Media.Media3D;
using OccProxy;
using PCB;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.DataRetreival;
using Melnotro.Designer.PcbDrawing.Implementation.Board.DataRetreival;
using Melnotro.Designer.PcbDrawing.Interfaces.Data;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.CrossSection;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.BillOfMaterials;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;

#pragma warning disable IDE0079

namespace Melnotro.Designer.PcbDrawing
{
	public partial class BoardDataRetrievalService : Contracts.IBoardDataRetrievalService
	{
		#region Методы
		/// <summary>
		/// Lists the errors collected during a board data update in the host's Messages panel,
		/// under one message class per document. An update of the whole document replaces the
		/// messages of its earlier updates; an update of one item adds its own.
		/// </summary>
		private void ShowResults(Contracts.DrawingDocument document, List<string> errors, bool wholeDocument)
		{
			// Without a workspace or messages manager the method returns before clearing or adding
			// anything, so earlier messages stay.
			DXP.IDXPWorkSpace workSpace = DXP.GlobalVars.DXPWorkSpace;
			DXP.IDXPMessagesManager msgManager = workSpace != null ? DXP.IDXPWorkSpaceHelper.DM_MessagesManager(workSpace) : null;
			if (msgManager == null)
				return;

			// The class name carries the document's file name, so clearing it removes only this
			// document's messages.
			string msgClassName = "Draftsman: " + document.FileName;
			// Clearing comes before the empty-errors check, so a whole-document update with no
			// errors still removes stale messages.
			if (wholeDocument)
				msgManager.ClearMessagesOfClass(msgClassName);
			if (errors.Count == 0)
				return;

			// The panel is brought forward only when there is at least one error to list.
			Commands.ShowMessagePanel();
			int imageIndex = DXP.DXPConstant.ImageIndexErrorLevels[(int)DXP.TErrorLevel.eErrorLevelError];
			foreach (string error in errors)
				msgManager.AddMessage(msgClassName, error, "Draftsman", document.FileName, "", "", imageIndex, false, "", "");
		}

		/// <summary>
		/// Reloads failed projections once for each assembly view side in use, however many views
		/// share that side. A passed BoardAssemblyView is added to the document's views, so its
		/// side counts even if it is not yet on a page. A duplicate entry does no harm because only
		/// Any is tested.
		/// </summary>
		private void ProcessFailedComponentModels(RetrieveDataContext context, Contracts.DrawingDocumentItem item)
		{
			var allBoardAssembly = context.Document.ItemsOfType<Contracts.BoardAssemblyView>(Contracts.DrawingDocumentItemType.BoardAssemblyView).ToList();
			if (item is Contracts.BoardAssemblyView bav)
				allBoardAssembly.Add(bav);

			if (allBoardAssembly.Any(x => x.ViewSide == Contracts.BoardAssemblyViewSide.Top))
				ReloadFailedProjectionsTop(context);
			if (allBoardAssembly.Any(x => x.ViewSide == Contracts.BoardAssemblyViewSide.Left))
				ReloadFailedProjectionsLeft(context);
			if (allBoardAssembly.Any(x => x.ViewSide == Contracts.BoardAssemblyViewSide.Back))
				ReloadFailedProjectionsBack(context);
			if (allBoardAssembly.Any(x => x.ViewSide == Contracts.BoardAssemblyViewSide.Right))
				ReloadFailedProjectionsRight(context);
			if (allBoardAssembly.Any(x => x.ViewSide == Contracts.BoardAssemblyViewSide.Front))
				ReloadFailedProjectionsFront(context);
		}

		private void InternalUpdateBoardInformation(RetrieveDataContext context)
		{
			// ToArray fixes the ordered item list, so the progress total, the retrieval loop and
			// the ProcessItemUpdated loop all see the same items.
			var allDocumentItems = context.Document.Pages.SelectMany(p => p.Items).Where(x => x is BoardDataDocumentItem).OrderBy(y => GetUpdatePriority(y))
			                              .ToArray();

			// Variants are checked against the bill of materials still held by the document,
			// before CleanRetrievedInformation runs.
			CheckProjectVariants(context.Project, context.Document, allDocumentItems);
			CleanRetrievedInformation(context);
			// Embedded boards and document parameters are filled in before the item loop, so each
			// item retrieval can read them from the context.
			context.EmbeddedBoards = GetEmbeddedBoards(context.Project, context.Board, context.BoardData).ToArray();
			context.BoardData.Parameters = RetrieveDocumentParameters(context);

			context.ProgressData.TotalCount = allDocumentItems.Length;
			context.ProgressData.ProcessedCount = 0;

			try
			{
				foreach (var item in allDocumentItems)
				{
					uiService.ReportProgress(context.ProgressData, "Retrieving info for: " + documentParameterService.ProcessParameters(item.GetCaption(), item), 0, 0);

					// context.Item is shared state: InternalRetrieveBoardInformationForItem reads
					// the current item from the context, not from a parameter.
					context.Item = item;
					InternalRetrieveBoardInformationForItem(context);

					context.ProgressData.ProcessedCount++;
				}

				// Waiting here lets the failed-projection reload and ProcessItemUpdated see
				// finished projection results instead of pending ones.
				WaitBackgroundTasks(context.BoardData, context.Document, null, context.ProgressData);
				// Null item: only assembly views already placed in the document decide which sides
				// are reloaded.
				ProcessFailedComponentModels(context, null);

				foreach (var item in allDocumentItems)
					((BoardDataDocumentItem)item).ProcessItemUpdated(preferencesService);

				// True clears this document's earlier messages before the new errors are listed.
				ShowResults(context.Document, context.Errors, true);
			}
			catch
			{
				// Pending projections are cancelled before the old data is copied back, so queued
				// work does not keep writing into the restored data. OldData is then released and
				// the original exception is rethrown.
				context.BoardData.ProjectionTasks?.Cancel();
				context.OldData.AssignTo(context.BoardData);
				context.OldData = null;

				throw;
			}
		}

		/// <summary>
		/// EndUpdate sits in finally so the update bracket is closed even when retrieval throws.
		/// Projections queued by an earlier update are cancelled before the new ones are built.
		/// </summary>
		public void UpdateBoardInformation(RetrieveDataContext context)
		{
			context.BoardData.BeginUpdate();

			try
			{
				context.BoardData.ProjectionTasks?.Cancel();
				InternalUpdateBoardInformation(context);
			}
			finally
			{
				context.BoardData.EndUpdate();
			}
		}

		/// <summary>
		/// Returns early when there is no bill of materials or the project's variant list equals
		/// the stored one (SequenceEqual, so order matters). Otherwise every setting that names a
		/// variant no longer in the project is reset. The document option falls back to the
		/// NoVariant name, views fall back to "", and a bill of materials switches to NoVariants.
		/// Example: project variant "A" is removed, so a ComponentView whose Variant was "A" gets
		/// "".
		/// </summary>
		private void CheckProjectVariants(EDP.IProject project, Contracts.DrawingDocument document, Contracts.DrawingDocumentItem[] allDocumentItems)
		{
			if (document.BoardData?.BillOfMaterials == null)
				return;

			var variants = GetProjectVariants(project).ToList();

			if (document.BoardData.BillOfMaterials.Variants.SequenceEqual(variants))
				return;

			if (!IsValidVariant(document.DocumentOptions.AssemblyVariant, variants))
				document.DocumentOptions.AssemblyVariant = Contracts.Variant.NoVariant.Name;

			foreach (var item in allDocumentItems)
			{
				switch (item.ItemType)
				{
					case Contracts.DrawingDocumentItemType.BoardAssemblyView:
						var bav = (Contracts.BoardAssemblyView)item;
						if (!IsValidVariant(bav.Variant, variants))
							bav.Variant = "";
						break;
					case Contracts.DrawingDocumentItemType.ComponentView:
						var ov = (Contracts.ComponentView)item;
						if (!IsValidVariant(ov.Variant, variants))
							ov.Variant = "";
						break;
					case Contracts.DrawingDocumentItemType.BillOfMaterials:
						var bom = (BillOfMaterialsView)item;
						// The bill of materials stores a selection rather than a name, so its
						// effective variant is resolved against the document before the check.
						if (!IsValidVariant(bom.CurrentVariation.GetActualVariant(document).ActualName(), variants))
							bom.CurrentVariation.SelectionType = BillOfMaterialsView.VariantSelectionType.NoVariants;
						break;
					case Contracts.DrawingDocumentItemType.BoardProjectionView:
						var bpv = (Contracts.BoardProjectionView)item;
						if (!IsValidVariant(bpv.Variant, variants))
							bpv.Variant = "";
						break;
				}
			}
		}

		/// <summary>
		/// Null, empty, the Document name, the NoVariant name or any project variant name counts as
		/// valid. string.Equals here is an ordinal, case-sensitive comparison, so "a" does not
		/// match a variant named "A".
		/// </summary>
		private bool IsValidVariant(string variant, IEnumerable<Contracts.Variant> variants)
		{
			return string.IsNullOrEmpty(variant) || string.Equals(variant, Contracts.Variant.Document.Name)
			                                     || string.Equals(variant, Contracts.Variant.NoVariant.Name)
			                                     || variants.Any(v => string.Equals(variant, v.Name));
		}

		/// <summary>
		/// Queues one full-projection job for each requested side. Progress runs from 0 up to the
		/// number of sides. Each side's ProjectionDrawingData is registered in projectionData
		/// before its job is queued, so the job fills in data the information object already holds.
		/// Nothing is queued if the combined shape cannot be built.
		/// </summary>
		private void RetrieveBoardProjections(RetrieveDataContext context, Contracts.BoardProjectionInformation projectionData, Contracts.BoardProjectionSettings projectionSettings)
		{
			if (projectionSettings?.ProjectionSides == null)
				return;

			int progressCompleteValue = 0;
			int progressMaximumValue = projectionSettings.ProjectionSides.Count();
			using (var boardShapeWithComponents = GetComponentsShape(context, projectionSettings.VisibleComponentModelLabelNames))
			{
				if (boardShapeWithComponents == null)
					return;

				EnsureProjectionTasksCreated(context.BoardData);

				foreach (var projectionSide in projectionSettings.ProjectionSides)
				{
					uiService.ReportProgress(context.ProgressData, "Retrieving board projections ...", progressMaximumValue, progressCompleteValue++);

					var projectionDrawingData = new Contracts.ProjectionDrawingData();
					projectionData.SetBoardAssemblyProjectionData(projectionSide, projectionDrawingData);

					var fullContext = new FullProjectionContext
						{ ProjectData = projectionDrawingData, Shape = boardShapeWithComponents.Clone(), ProjectSide = projectionSide };
					context.BoardData.ProjectionTasks.AddFullProjection(fullContext);
				}
			}
		}

		/// <summary>
		/// Returns null when no assembly data is available. Otherwise it returns a clone that the
		/// caller owns. The whole-board model is exported only while BoardModelDocument is null and
		/// is then reused from BoardData. Components are matched by the OCC label built from their
		/// plain designator.
		/// </summary>
		private OCCShape GetComponentsShape(RetrieveDataContext context, IEnumerable<string> visibleNames, bool includeBoard = true)
		{
			var board = context.Board;
			uiService.ReportProgress(context.ProgressData, "Retrieving board 3D model ...", 0, 0);

			if (!EnsureComponentTypeModelsPresent(context))
				return null;

			IOccWrapperHelper.SetOCCPath();
			if (context.BoardData.BoardModelDocument == null)
				context.BoardData.BoardModelDocument = GetWholeBoardModelDocument(board, context.Document.DocumentOptions.ProjectionHoleDisplayMode);

			using (var document = new OCCDocument())
			{
				if (includeBoard && context.BoardData.BoardModelDocument != null)
				{
					using (var shape = context.BoardData.BoardModelDocument.GetShape())
						document.AddShape(shape);
				}

				if (visibleNames.Any())
				{
					var boardOutline = GetBoardOutlineBounds(board);
					// By default a component uses top offset 0 and bottom offset minus the board
					// thickness. Example: with thickness 1.6 the bottom offset is -1.6. Top-layer
					// and bottom-layer components keep these defaults.
					double offsetTop = -GetBoardThickness(context);
					double offsetBottom = 0;
					var origin = GetBoardOrigin(board);

					foreach (var componentType in context.BoardData.Assembly.ComponentTypes)
					{
						foreach (var component in componentType.Components)
						{
							var name = Contracts.DesignatorText.BuildOCCLabel(component.Designator);
							if (!visibleNames.Contains(name))
								continue;

							double compOffsetTop = offsetBottom;
							double compOffsetBottom = offsetTop;
							if (component.Layer != TV6_Layer.eV6_BottomLayer)
							{
								if (component.Layer != TV6_Layer.eV6_TopLayer)
								{
									// A component on another layer takes negated Z values from the
									// layer stack, but only when the stack is available, the layer
									// is found and its Z values are not both zero. Example: ZTop
									// 0.4 and ZBottom 0.6 give offsets -0.4 and -0.6.
									if (GetLayerStackInformation(context))
									{
										var comLayer = new V7_Layer(component.Layer);
										var boardLayer = context.BoardData.LayerStack.Stacks.Values.SelectMany(x => x.Stack)
										                        .FirstOrDefault(y => y.Id == comLayer.ID);
										if (boardLayer != null && (boardLayer.ZTop != 0 || boardLayer.ZBottom != 0))
										{
											//inverse side from WPF Z
											compOffsetTop = -boardLayer.ZTop;
											compOffsetBottom = -boardLayer.ZBottom;
										}
									}
								}
							}

							// The bottom offset is passed before the top offset.
							AddComponentShape(document, component, boardOutline, compOffsetBottom, compOffsetTop, origin, name);
						}
					}
				}

				// The result is cloned before the document and its shape are disposed.
				using (var result = document.GetShape())
					return result.Clone();
			}
		}


		/// <summary>
		/// For a real component, queues a projection built from three shapes: the board alone
		/// (empty name list), the board with the component, and the component alone. Without a
		/// component, the projection is set to no lines and a zero-size bound, and nothing is
		/// queued.
		/// </summary>
		private void UpdateComponentProjection(RetrieveDataContext context, Contracts.ComponentProjection data, BoardComponent component)
		{
			if (component != null)
			{
				uiService.ReportProgress(context.ProgressData, "Retrieving component projections ...", 0, 0);
				EnsureProjectionTasksCreated(context.BoardData);

				// The label uses the variant-decorated designator.
				var visibleNames = new List<string> { GetComponentVisibleName(component, false) };

				var boardOnlyComponentShape = GetComponentsShape(context, Enumerable.Empty<string>());
				var fullComponentShape = GetComponentsShape(context, visibleNames);
				var onlyComponentShape = GetComponentsShape(context, visibleNames, false);
				var projectionArguments = new ComponentProjectionContext
					{ BoardShape = boardOnlyComponentShape, FullShape = fullComponentShape, ComponentShape = onlyComponentShape, Projection = data };
				context.BoardData.ProjectionTasks.AddComponentViewProjection(projectionArguments);
			}
			else
			{
				data.DrawingLines = Enumerable.Empty<Contracts.DrawingLine>();
				data.Bound = new System.Windows.Rect(0, 0, 0, 0);
			}
		}

		private void SetComponentSelected(IPCB_Board board, IEnumerable<string> comps, bool select)
		{
			foreach (var component in board.GetBoardComponents())
			{
				// A null list applies the selection state to every board component.
				if (comps == null || comps.Contains(GetComponentDesignator(component)))
					component.SetState_Selected(select);
			}
		}

		/// <summary>
		/// Exports the whole board, with all components and an unfolded, uncovered board, to
		/// WholeBoard.step in the board model folder. The file is loaded into an OCC document and
		/// the temporary file is then deleted. Returns null if the exporter writes no file or the
		/// STEP load fails.
		/// </summary>
		private OccProxy.OCCDocument GetWholeBoardModelDocument(IPCB_Board board, Contracts.HoleDisplayMode mode)
		{
			IOccWrapperHelper.SetOCCPath();
			SetComponentSelected(board, null, false);

			string tempFile = Path.Combine(GetBoardModelFolder(board), "WholeBoard.step");
			var exporter = IPCB_ServerInterfaceHelper.Board3DModelExporter(GlobalVars.PCBServer);
			IPCB_Board3DModelExporterHelper.SetState_ExportComponentOptions(exporter, TBoard3DModelExportComponentOptions.eBoard3DModelExportComponentOptions_AllComponents);
			exporter.SetState_ExportFoldedBoard(false);
			IPCB_Board3DModelExporterHelper.SetState_ExportHolesOption(exporter, TBoard3DModelExportHolesOptions.eBoard3DModelExportHolesOptions_AllHoles);
			exporter.SetState_IncludeFreePadHoles(true);

			// All holes and free pad holes are already set. ShowAll also adds electrical and
			// mechanical pad holes, ShowOnlyPads adds only electrical pad holes, and any other
			// mode keeps the base settings.
			if (mode == Contracts.HoleDisplayMode.ShowAll)
			{
				IPCB_Board3DModelExporterHelper.SetState_ExportHolesOption(exporter, TBoard3DModelExportHolesOptions.eBoard3DModelExportHolesOptions_AllHoles);
				exporter.SetState_IncludeElectricalPadHoles(true);
				exporter.SetState_IncludeMechanicalPadHoles(true);
				exporter.SetState_IncludeFreePadHoles(true);
			}
			else if (mode == Contracts.HoleDisplayMode.ShowOnlyPads)
				exporter.SetState_IncludeElectricalPadHoles(true);

			exporter.SetState_IncludeCoverLayer(false);
			IPCB_Board3DModelExporterHelper.SetState_ComponentSuffixType(exporter, TBoard3DModelExportComponentSuffix.OutputModelMode);
			IPCB_Board3DModelExporterHelper.ExportBoard3DModel(exporter, tempFile, TBoard3DModelExportFormat.eBoard3DModelExportFormat_Step, board, null);
			if (File.Exists(tempFile))
			{
				IOccWrapperHelper.SetOCCPath();
				var result = new OccProxy.OCCDocument();
				if (!result.LoadFromStep(tempFile))
					result = null;
				// The temporary file is deleted whether the load succeeded or not.
				File.Delete(tempFile);
				return result;
			}

			return null;
		}

		public Contracts.BoardProjectionInformation RetrieveBoardProjectionInformation(RetrieveDataContext context, Contracts.BoardProjectionInformation retrievedInfo,
		                                                                               Contracts.BoardProjectionSettings projectionSettings)
		{
			// With no earlier information, a new object is created from the board, so the caller
			// always gets a result back.
			if (retrievedInfo == null)
				retrievedInfo = GetNewBoardProjectionInformation(context.Board);

			// Projections are built only when some side other than Bottom is asked for.
			if (projectionSettings?.ProjectionSides?.Any(s => s != Contracts.BoardAssemblyProjectionSide.Bottom) == true)
			{
				// The visible labels are computed once for the document's assembly variant and
				// written back into the settings, so later calls with the same settings reuse
				// them.
				if (projectionSettings.VisibleComponentModelLabelNames == null)
					projectionSettings.VisibleComponentModelLabelNames = GetVisibleComponentModelLabelNames(context.BoardData, context.Document.DocumentOptions,
					                                                                                       context.Document.DocumentOptions.AssemblyVariant, null);
				RetrieveBoardProjections(context, retrievedInfo, projectionSettings);
			}

			return retrievedInfo;
		}

		/// <summary>
		/// Prepares a shape for each component type whose ShapeInited is false, using a disposable
		/// copy of the board component. Components whose prepared footprint id matches no type are
		/// skipped.
		/// </summary>
		private void BuildComponentTypesShape(IPCB_Board board, Contracts.BoardAssemblyInformation assemblyInfo, Dictionary<IPCB_Component, string> componentToFootprintId)
		{
			foreach (var component in board.GetBoardComponents())
			{
				var footprintId = GetPreparedFootprintId(component, componentToFootprintId);
				var componentType = assemblyInfo.ComponentTypes.FirstOrDefault(x => x.FootprintId == footprintId);
				if (componentType?.ShapeInited == false)
				{
					using (var componentCopy = new PCBComponentCopy(component))
						PrepareComponentShape(componentType, componentCopy.ComponentCopy, componentToFootprintId);
				}
			}
		}

		/// <summary>
		/// If there are no component types yet, a full assembly retrieval runs. If only some shapes
		/// are missing, packages are prepared and those shapes are built. The result reports
		/// whether assembly data now exists.
		/// </summary>
		private bool EnsureComponentTypeModelsPresent(RetrieveDataContext context)
		{
			if (context.BoardData.Assembly?.ComponentTypes == null)
				RetrieveBoardAssemblyInformation(context);
			else if (context.BoardData.Assembly.ComponentTypes.Any(x => !x.ShapeInited))
			{
				PrepareComponentPackages(context);
				BuildComponentTypesShape(context.Board, context.BoardData.Assembly, context.ComponentToFootprintId);
			}

			return context.BoardData.Assembly != null;
		}


		private System.Windows.Point GetBoardOrigin(IPCB_Board board)
		{
			// Without a board the origin is (0, 0). Otherwise the board origin is converted from
			// board coordinates to points.
			if (board == null)
				return new System.Windows.Point(0, 0);

			return new System.Windows.Point(measurementUnitsService.CoordsToPoints(board.GetState_XOrigin()),
			                                measurementUnitsService.CoordsToPoints(board.GetState_YOrigin()));
		}

		private string GetComponentVisibleName(BoardComponent component, bool oldBom)
		{
			return Contracts.DesignatorText.BuildOCCLabel(component.GetVariantDecoratedDesignator());
		}

		private BomOptions GetBomOptionsForComponentLabels(string variant)
		{
			// The NoVariant name maps to an empty variant string; any other name is passed through
			// unchanged.
			return new BomOptions(BomDataSource.Board, variant == Contracts.Variant.NoVariant.Name ? "" : variant);
		}

		private string[] GetVisibleComponentModelLabelNamesPCB(Interfaces.Board.IDocumentBoardData boardData, Contracts.DrawingDocumentOptions documentOptions, string variantName, IReadOnlyDictionary<string, Contracts.ComponentDisplaySettings> componentDisplaySettings)
		{
			var variantFinder = new VariantFinder(boardData, documentOptions);
			var variant = variantName.GetActualVariant(documentOptions);

			// Keeps components that VariantFinder shows in the resolved variant, using only its
			// return value; the out flag is discarded. Labels come from the plain designator,
			// matching the lookup in GetComponentsShape.
			return boardData.Assembly.ComponentTypes.SelectMany(x => x.Components).Where(y =>
			                {
				                bool result;
				                return variantFinder.IsShowInVariant(y.Designator, y.ParentComponentType.DisplayName, variant.Name, out result);
			                }).Select(x =>
			                   Contracts.DesignatorText.BuildOCCLabel(x.Designator)).ToArray();
		}
		#endregion
	}
}
