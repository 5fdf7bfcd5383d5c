using System;
using System.Linq;

using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using Melnotro.Designer.PcbDrawing.Contracts;
using System.Drawing;

namespace Melnotro.Designer.PcbDrawing
{
	/// @class PreferencesPrimiviteDefaultsForm
	/// @brief Form for defining defaults on the primitive types.
	/// Inherits DXP.OptionsForm. TreeView is used for navigation; tree nodes: primitive type, specific defaults UI is loaded in right Panel
	public partial class PreferencesPrimiviteDefaultsForm : DXP.OptionsForm
	{
		#region Members
		/// @brief Enumeration of primitives.
		enum PrimiviteDefaultsItemType { None, Line, Note, Callout, Text, Rectangle, Picture, Circle, 
			/// <summary>
			/// Each member name must equal a tree node Tag string exactly, since tags are parsed by
			/// name. None stands for untagged group nodes.
			/// </summary>
			LinearDimension, RadialDimension, AngularDimension, DrillTable, DrillView, LayerStackLegend, 
			BillOfMaterials, BoardAssemblyView, BoardProjectionView, BoardFabricationView, BoardDetailView, 
			BoardSectionView, OrdinateDimensionsItem, Table, SurfaceFinish, DatumFeature, FeatureControlFrame }

		[Import] private IPreferencesUIService preferencesUIService;
		[Import] private IPrimitiveDefaultsService primitiveDefaultsService;

		private IComponentCompositionService componentCompositionService;
		private DrawingDocumentItem defaultPrimitive;
		private DrawingDocument draftDocument;
		private IPrimitiveDefaultsEditingUI currentUi;
		[Import] private IUiService uiService;
		#endregion

		#region Constructors
		/// <summary>
		/// Creates preferences form by primitive defaults service
		/// </summary>
		/// <param name="componentCompositionService"> Composition service for MEF services </param>
		public PreferencesPrimiviteDefaultsForm(IComponentCompositionService componentCompositionService)
		{
			InitializeComponent();
			// A form that stays top-level cannot be added to another control, so it is cleared
			// here to let the options dialog host this page.
			base.TopLevel = false;
			this.componentCompositionService = componentCompositionService;
			// This fills the [Import] fields, and must come before preferencesUIService is used
			// below.
			this.componentCompositionService.SatisfyImportsOnce(this);
			// The first root is a group with no Tag, so this selection resolves to None and needs
			// neither a draft document nor an editor.
			primitivesTreeView.SelectedNode = primitivesTreeView.Nodes[0];
			// Allow the UI service to initialized.
			this.preferencesUIService.Initialized();
			primitivesTreeView.ExpandAll();
			draftDocument = primitiveDefaultsService.GetDraftDocument();
			// With the shown tree order, this lands on the first tagged leaf, "Assembly View".
			primitivesTreeView.SelectedNode = GetFirstNodeWithContainer();
		}
		#endregion

		#region Private Methods
		/// @brief Searches the first descendant node that has a tag.
		/// Root node has no container, therefore container will be forced to be the first inner node.
		/// @return First descendant node with a tag.
		public TreeNode FindNode(TreeNode rootNode)
		{
			// Depth-first, in child order. The node passed in is never tested itself, only its
			// descendants.
			foreach (TreeNode n in rootNode.Nodes)
			{
				if (n.Tag != null)
				{
					return n;
				}

				// Recurse only when this child has no Tag, so a tagged node's own children are
				// never searched.
				TreeNode found = FindNode(n);
				if (found != null)
					return found;
			}

			// Returns null when no descendant carries a Tag.
			return null;
		}

		/// @brief Gets first node with container.
		/// GetFirstNodeWithContainer
		/// @return first node with container
		private TreeNode GetFirstNodeWithContainer()
		{
			TreeNode node = null;
			foreach (TreeNode n in primitivesTreeView.Nodes)
			{
				node = FindNode(n);
				if (node != null)
				{
					return node;
				}
			}
			// Returns null when no node in the whole tree carries a Tag.
			return null;
		}
		#endregion

		#region Protected Methods

		/// @brief Applies the active UI values and saves the primitive defaults.
		/// GetStateControlsImpl
		protected override void GetStateControlsImpl()
		{
			// Values must be applied into the draft before the import, or the service would read
			// the draft without the latest edits.
			if (currentUi is IPreferencesEditingUI)
				(currentUi as IPreferencesEditingUI).ApplyValues();

			// The draft is imported into the service first, and only then written out.
			primitiveDefaultsService.ImportFromDraftDocument(draftDocument);
			primitiveDefaultsService.SavePrimitiveDefaults();

			// Otherwise we will re-save the file continuously after "Apply" is pressed.
			draftDocument.IsModified = false;
		} // GetStateControlsImpl

		/// <summary>
		/// ClearModified
		/// </summary>
		protected override void ClearModified()
		{
		} // ClearModified

		/// @brief Loads primitives defaults into UI.
		///  SetStateControlsImpl
		protected override void SetStateControlsImpl()
		{
			// The editor is rebuilt after every reload so that defaultPrimitive points into the
			// freshly fetched draft, not the previous one.
			draftDocument = primitiveDefaultsService.GetDraftDocument();
			// Always load the primitive defaults UI.
			SetPrimitiveDefaultsUi();
			
			ClearModified();
		} // SetStateControlsImpl

		/// @brief Sets UI to default values.
		/// SetDefaultStateImpl
		protected override void SetDefaultStateImpl()
		{
			uiService.ExceptionBarrier(() =>
			{
				// Engineering defaults are written into the draft that the current editor is bound
				// to.
				primitiveDefaultsService.ApplyEngineeringDefaultsToDraftDocument(draftDocument);

				// Need to manually update UI.
				UpdateUI();

				if (currentUi is IPreferencesEditingUI)
				{
					(currentUi as IPreferencesEditingUI).ResetToDefaults();
				}

				// This will pass to the save file.
				draftDocument.IsModified = true;
			}, displayErrorUI: false);
		} // SetDefaultStateImpl

		/// <summary>
		/// Determines whether this instance is modified
		/// </summary>
		/// <returns> modified flag </returns>
		protected override bool GetModifiedImpl()
		{
			// && binds tighter than ||, so this is IsModified of the draft, or else the editor's
			// own IsModified when it is an IPreferencesEditingUI. Example: draft false, editor not
			// an IPreferencesEditingUI gives false; draft false, editor reporting true gives true.
			return draftDocument.IsModified || (currentUi is IPreferencesEditingUI) && (currentUi as IPreferencesEditingUI).IsModified();
		} // GetModifiedImpl

		/// <summary>
		/// Gets the notification code
		/// </summary>
		/// <returns>-1 (no change)</returns>
		protected override int GetNotificationCodeImpl()
		{
			// No need for notification. Everything interesting is done by the preferences ui service.
			return -1;
		} // GetNotificationCodeImpl
		#endregion

		#region Private Methods
		/// <summary>
		/// Converts tag to the primitives default item type.
		/// </summary>
		/// <param name="tag"> Name of the primitive </param>
		/// <returns> converted tag enumeration </returns>
		private PrimiviteDefaultsItemType TagToPrimiviteDefaultsItemType(string tag)
		{
			if (tag == null)
				return PrimiviteDefaultsItemType.None;

			// Enum.Parse is case-sensitive and throws ArgumentException when the tag names no
			// member, so every node Tag must spell an enum member exactly, e.g. "DrillView" rather
			// than the item type BoardDrillView.
			return (PrimiviteDefaultsItemType)Enum.Parse(typeof(PrimiviteDefaultsItemType), tag);
		} // TagToPrimiviteDefaultsItemType

		/// <summary>
		/// Gets the selected node.
		/// </summary>
		/// <value>The selected node.</value>
		private PrimiviteDefaultsItemType SelectedNode
		{
			// Requires a selected node. Group nodes carry no Tag and resolve to None.
			get { return TagToPrimiviteDefaultsItemType((string)primitivesTreeView.SelectedNode.Tag); }
		} // SelectedNode

		/// <summary>
		/// After the user has selected an entry.
		/// setup the UI.
		/// </summary>
		private void PrimitivesTreeView_AfterSelect(object sender, TreeViewEventArgs e)
		{
			SetPrimitiveDefaultsUi();
			UpdateUI();
		} // PrimitivesTreeView_AfterSelect

		/// <summary>
		/// Creates the data manager
		/// </summary>
		/// <returns> Options form data manager </returns>
		protected override DXP.IOptionsFormDataManager CreateDataManager()
		{
			// The data manager gets the same composition service, so it shares the form's MEF
			// parts.
			return new PreferencesPrimiviteDefaultsFormDataManager(componentCompositionService);
		} // CreateDataManager

		/// @brief Gets primitive for selected node or null if none is selected.
		/// GetDefaultPrimitiveForSelection
		/// @return DrawingDocumentItem for selected node or null if none is selected
		private DrawingDocumentItem GetDefaultPrimitiveForSelection()
		{
			DrawingDocumentItem defPrimitive = null;
			// Maps tree kinds to document item types. Two names differ: DrillView maps to
			// BoardDrillView and OrdinateDimensionsItem to OrdinateDimensions. A new enum member
			// needs a case here and in SetPrimitiveDefaultsUi, or it reaches the throwing default.
			switch (SelectedNode)
			{
				case PrimiviteDefaultsItemType.None:
					defPrimitive = null;
					break;
				case PrimiviteDefaultsItemType.Line:
					defPrimitive = GetDefaultPrimitiveFromDocument(draftDocument, DrawingDocumentItemType.Line);
					break;
				case PrimiviteDefaultsItemType.Note:
					defPrimitive = GetDefaultPrimitiveFromDocument(draftDocument, DrawingDocumentItemType.Note);
					break;
				case PrimiviteDefaultsItemType.Callout:
					defPrimitive = GetDefaultPrimitiveFromDocument(draftDocument, DrawingDocumentItemType.Callout);
					break;
				case PrimiviteDefaultsItemType.Text:
					defPrimitive = GetDefaultPrimitiveFromDocument(draftDocument, DrawingDocumentItemType.Text);
					break;
				case PrimiviteDefaultsItemType.Picture:
					defPrimitive = GetDefaultPrimitiveFromDocument(draftDocument, DrawingDocumentItemType.Picture);
					break;
				case PrimiviteDefaultsItemType.Rectangle:
					defPrimitive = GetDefaultPrimitiveFromDocument(draftDocument, DrawingDocumentItemType.Rectangle);
					break;
				case PrimiviteDefaultsItemType.Circle:
					defPrimitive = GetDefaultPrimitiveFromDocument(draftDocument, DrawingDocumentItemType.Circle);
					break;
				case PrimiviteDefaultsItemType.LinearDimension:
					defPrimitive = GetDefaultPrimitiveFromDocument(draftDocument, DrawingDocumentItemType.LinearDimension);
					break;
				case PrimiviteDefaultsItemType.RadialDimension:
					defPrimitive = GetDefaultPrimitiveFromDocument(draftDocument, DrawingDocumentItemType.RadialDimension);
					break;
				case PrimiviteDefaultsItemType.AngularDimension:
					defPrimitive = GetDefaultPrimitiveFromDocument(draftDocument, DrawingDocumentItemType.AngularDimension);
					break;
				case PrimiviteDefaultsItemType.DrillTable:
					defPrimitive = GetDefaultPrimitiveFromDocument(draftDocument, DrawingDocumentItemType.DrillTable);
					break;
				case PrimiviteDefaultsItemType.DrillView:
					defPrimitive = GetDefaultPrimitiveFromDocument(draftDocument, DrawingDocumentItemType.BoardDrillView);
					break;
				case PrimiviteDefaultsItemType.LayerStackLegend:
					defPrimitive = GetDefaultPrimitiveFromDocument(draftDocument, DrawingDocumentItemType.LayerStackLegend);
					break;
				case PrimiviteDefaultsItemType.BillOfMaterials:
					defPrimitive = GetDefaultPrimitiveFromDocument(draftDocument, DrawingDocumentItemType.BillOfMaterials);
					break;
				case PrimiviteDefaultsItemType.BoardAssemblyView:
					defPrimitive = GetDefaultPrimitiveFromDocument(draftDocument, DrawingDocumentItemType.BoardAssemblyView);
					break;
				case PrimiviteDefaultsItemType.BoardProjectionView:
					defPrimitive = GetDefaultPrimitiveFromDocument(draftDocument, DrawingDocumentItemType.BoardProjectionView);
					break;
				case PrimiviteDefaultsItemType.BoardFabricationView:
					defPrimitive = GetDefaultPrimitiveFromDocument(draftDocument, DrawingDocumentItemType.BoardFabricationView);
					break;
				case PrimiviteDefaultsItemType.BoardDetailView:
					defPrimitive = GetDefaultPrimitiveFromDocument(draftDocument, DrawingDocumentItemType.BoardDetailView);
					break;
				case PrimiviteDefaultsItemType.BoardSectionView:
					defPrimitive = GetDefaultPrimitiveFromDocument(draftDocument, DrawingDocumentItemType.BoardSectionView);
					break;
				case PrimiviteDefaultsItemType.OrdinateDimensionsItem:
					defPrimitive = GetDefaultPrimitiveFromDocument(draftDocument, DrawingDocumentItemType.OrdinateDimensions);
					break;
				case PrimiviteDefaultsItemType.Table:
					defPrimitive = GetDefaultPrimitiveFromDocument(draftDocument, DrawingDocumentItemType.Table);
					break;
				case PrimiviteDefaultsItemType.SurfaceFinish:
					defPrimitive = GetDefaultPrimitiveFromDocument(draftDocument, DrawingDocumentItemType.SurfaceFinish);
					break;
				case PrimiviteDefaultsItemType.DatumFeature:
					defPrimitive = GetDefaultPrimitiveFromDocument(draftDocument, DrawingDocumentItemType.DatumFeature);
					break;
				case PrimiviteDefaultsItemType.FeatureControlFrame:
					defPrimitive = GetDefaultPrimitiveFromDocument(draftDocument, DrawingDocumentItemType.FeatureControlFrame);
					break;
				default:
					throw new Exception();
			}

			return defPrimitive;
		} // GetDefaultPrimitiveForSelection

		/// @brief Implicitly called whenever the selected Node changes since it updates the UIs to show the appropriate
		/// values. Used within function SetPrimitiveDefaultsUi()
		/// UpdateUI
		private void UpdateUI()
		{
			// With no editor selected (None), there is nothing to update.
			if (currentUi != null)
			{
				currentUi.DefaultPrimitive = defaultPrimitive;
			}
		} // UpdateUI

		/// \see IPrimitiveDefaultsEditingUI
		/// @brief Prepares primitive defaults UI for editing.
		/// SetPrimitiveDefaultsUi
		private void SetPrimitiveDefaultsUi()
		{
			// This must run before the switch, because four cases read defaultPrimitive.Document.
			// Those kinds need an item of their type on the draft's first page.
			defaultPrimitive = GetDefaultPrimitiveForSelection();

			switch (SelectedNode)
			{
				case PrimiviteDefaultsItemType.None:
					currentUi = null;
					break;
				case PrimiviteDefaultsItemType.Line:
					currentUi = preferencesUIService.GetDefaultsEditorUIForPrimitiveType(DrawingDocumentItemType.Line);
					break;
				case PrimiviteDefaultsItemType.Note:
					currentUi = preferencesUIService.GetDefaultsEditorUIForPrimitiveType(DrawingDocumentItemType.Note);
					break;
				case PrimiviteDefaultsItemType.Callout:
					currentUi = preferencesUIService.GetDefaultsEditorUIForPrimitiveType(DrawingDocumentItemType.Callout);
					break;
				case PrimiviteDefaultsItemType.Text:
					currentUi = preferencesUIService.GetDefaultsEditorUIForPrimitiveType(DrawingDocumentItemType.Text);
					break;
				case PrimiviteDefaultsItemType.Rectangle:
					currentUi = preferencesUIService.GetDefaultsEditorUIForPrimitiveType(DrawingDocumentItemType.Rectangle);
					break;
				case PrimiviteDefaultsItemType.Picture:
					currentUi = preferencesUIService.GetDefaultsEditorUIForPrimitiveType(DrawingDocumentItemType.Picture);
					break;
				case PrimiviteDefaultsItemType.Circle:
					currentUi = preferencesUIService.GetDefaultsEditorUIForPrimitiveType(DrawingDocumentItemType.Circle);
					break;
				case PrimiviteDefaultsItemType.LinearDimension:
					currentUi = preferencesUIService.GetDefaultsEditorUIForPrimitiveType(DrawingDocumentItemType.LinearDimension);
					break;
				case PrimiviteDefaultsItemType.RadialDimension:
					currentUi = preferencesUIService.GetDefaultsEditorUIForPrimitiveType(DrawingDocumentItemType.RadialDimension);
					break;
				case PrimiviteDefaultsItemType.AngularDimension:
					currentUi = preferencesUIService.GetDefaultsEditorUIForPrimitiveType(DrawingDocumentItemType.AngularDimension);
					break;
				case PrimiviteDefaultsItemType.DrillTable:
					currentUi = preferencesUIService.GetDefaultsEditorUIForPrimitiveType(DrawingDocumentItemType.DrillTable);
					break;
				case PrimiviteDefaultsItemType.DrillView:
					currentUi = preferencesUIService.GetDefaultsEditorUIForPrimitiveType(DrawingDocumentItemType.BoardDrillView);
					break;
				case PrimiviteDefaultsItemType.LayerStackLegend:
					currentUi = preferencesUIService.GetDefaultsEditorUIForPrimitiveType(DrawingDocumentItemType.LayerStackLegend);
					break;
				case PrimiviteDefaultsItemType.BillOfMaterials:
					currentUi = preferencesUIService.GetDefaultsEditorUIForPrimitiveType(DrawingDocumentItemType.BillOfMaterials);
					break;
				case PrimiviteDefaultsItemType.BoardAssemblyView:
					currentUi = preferencesUIService.GetDefaultsEditorUIForPrimitiveType(DrawingDocumentItemType.BoardAssemblyView);
					break;
				case PrimiviteDefaultsItemType.BoardProjectionView:
					currentUi = preferencesUIService.GetDefaultsEditorUIForPrimitiveType(DrawingDocumentItemType.BoardProjectionView);
					break;
				case PrimiviteDefaultsItemType.BoardFabricationView:
					// Only these four board and dimension kinds receive the owning draft document
					// along with the type.
					currentUi = preferencesUIService.GetDefaultsEditorUIForPrimitiveType(DrawingDocumentItemType.BoardFabricationView, defaultPrimitive.Document);
					break;
				case PrimiviteDefaultsItemType.BoardDetailView:
					currentUi = preferencesUIService.GetDefaultsEditorUIForPrimitiveType(DrawingDocumentItemType.BoardDetailView, defaultPrimitive.Document);
					break;
				case PrimiviteDefaultsItemType.BoardSectionView:
					currentUi = preferencesUIService.GetDefaultsEditorUIForPrimitiveType(DrawingDocumentItemType.BoardSectionView, defaultPrimitive.Document);
					break;
				case PrimiviteDefaultsItemType.OrdinateDimensionsItem:
					currentUi = preferencesUIService.GetDefaultsEditorUIForPrimitiveType(DrawingDocumentItemType.OrdinateDimensions, defaultPrimitive.Document);
					break;
				case PrimiviteDefaultsItemType.Table:
					currentUi = preferencesUIService.GetDefaultsEditorUIForPrimitiveType(DrawingDocumentItemType.Table);
					break;
				case PrimiviteDefaultsItemType.SurfaceFinish:
					currentUi = preferencesUIService.GetDefaultsEditorUIForPrimitiveType(DrawingDocumentItemType.SurfaceFinish);
					break;
				case PrimiviteDefaultsItemType.DatumFeature:
					currentUi = preferencesUIService.GetDefaultsEditorUIForPrimitiveType(DrawingDocumentItemType.DatumFeature);
					break;
				case PrimiviteDefaultsItemType.FeatureControlFrame:
					currentUi = preferencesUIService.GetDefaultsEditorUIForPrimitiveType(DrawingDocumentItemType.FeatureControlFrame);
					break;
				default:
					// Reached only by an enum value with no case above.
					throw new Exception();
			}

			// currentUi is null only for the None case. The panel is still cleared below in that
			// case.
			if (currentUi != null)
			{
				// Some UIs needs some MEF composition (e.g. board views need primitives filter, and in the same time depend on the defaults service)
				componentCompositionService.SatisfyImportsOnce(currentUi);
				UpdateUI();
				currentUi.UiInitialized();
				if (currentUi is IPreferencesEditingUI)
				{
					(currentUi as IPreferencesEditingUI).ValuesToUI();
				}
			}

			DisplayPrimitiveDefaultsUI(currentUi);
		} // SetPrimitiveDefaultsUi

		/// <summary>
		/// Gets the default primitive from document.
		/// </summary>
		/// <param name="document"> Draft document </param>
		/// <param name="primitiveType"> Type of the primitive </param>
		/// <returns> default primitive from document </returns>
		private DrawingDocumentItem GetDefaultPrimitiveFromDocument(DrawingDocument document, DrawingDocumentItemType primitiveType)
		{
			// Only the first page is searched, so the draft must have at least one page. This
			// returns the first matching item, or null when the page holds none of that type.
			return document.Pages.FirstOrDefault().Items.FirstOrDefault(i => i.ItemType == primitiveType);
		} // GetDefaultPrimitiveFromDocument

		/// <summary>
		/// Displays the primitive defaults UI.
		/// </summary>
		/// <param name="ui"> The IPrimitiveDefaultsEditingUI by which the values can be queried and set </param>
		private void DisplayPrimitiveDefaultsUI(IPrimitiveDefaultsEditingUI ui)
		{
			// The previous editor is detached from the panel but not disposed.
			controlHostPanel.Controls.Clear();

			if (ui != null)
			{
				ui.EditorControl.Parent = controlHostPanel;
				ui.EditorControl.Location = new Point(0, 0);
				// The editor is sized to the panel and anchored on all sides, so it stretches when
				// the panel is resized.
				ui.EditorControl.Size = controlHostPanel.Size;
				ui.EditorControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
				ui.EditorControl.Show();
			}
		} // DisplayPrimitiveDefaultsUI
		#endregion
	} // PreferencesPrimiviteDefaultsForm
} // Melnotro.Designer.PcbDrawing
