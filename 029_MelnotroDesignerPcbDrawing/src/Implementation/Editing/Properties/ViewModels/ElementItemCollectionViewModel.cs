/*
 * Base view model for document items that each carry a title element item. It links a nested
 * linked-text view model to those titles and listens for element-item selection changes. When the
 * edited items change, their titles are handed to the nested view model before the base handler
 * runs. Element-item property edits are wrapped in a multi-command transaction. Dispose releases
 * the title view model and detaches the selection handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Commands.Drawing.Document;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics.Items;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels.ElementItems.LinkedTextElementItem;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels;

public class ElementItemCollectionViewModel<T> :
	UnitsPropertiesViewModelBase<T>, IElementItemCollectionViewModel where T : DrawingDocumentUnitsItem, IElementItemCollectionDocumentItem
{
	private LinkedTextElementItemViewModel title;

	public ElementItemCollectionViewModel() {}

	public ElementItemCollectionViewModel(IMeasurementUnitConversionsProvider unitsConversionsProvider,
		IComponentCompositionService componentCompositionService, IDrawingDocumentUI ui, PropertiesEditingUiMode uiMode = PropertiesEditingUiMode.ObjectProperties)
		: base(unitsConversionsProvider, componentCompositionService, ui, uiMode)
	{
		// Title is created even without a UI, but the selector subscription needs one. Until
		// Dispose removes the handler, the selector's event keeps a reference to this view model.
		Title = new LinkedTextElementItemViewModel(ui, componentCompositionService, uiMode);
		if (ui != null)
		{
			ui.Editing.SelectionManager.ElementItemsSelector.OnItemsChanged += ElementItemsSelectorOnItemsChanged;
		}
	}

	public override void Dispose()
	{
		Title.Dispose();
		Title = null;

		if (Ui?.Editing != null)
		{
			Ui.Editing.SelectionManager.ElementItemsSelector.OnItemsChanged -= ElementItemsSelectorOnItemsChanged;
		}

		base.Dispose();
	}

	protected override void OnItemsChanged()
	{
		SetElementsModels();
		base.OnItemsChanged();
	}

	protected virtual void SetElementsModels()
	{
		// Takes one title per edited item, in item order. Null Items gives null Models.
		Title.Models = Items?.Select(arg => arg.Title).ToArray();
	}

	/// <summary>
	/// Empty hook for subclasses that react to element-item selection changes.
	/// </summary>
	protected virtual void ElementItemsSelectorOnItemsChanged(ISelector<IElementItem> sender, IEnumerable<IElementItem> added, IEnumerable<IElementItem> removed)
	{

	}

	public LinkedTextElementItemViewModel Title
	{
		get => title;
		private set
		{
			// Assigning the same instance does nothing. Otherwise the previous title is disposed
			// before it is replaced, so the setter owns the title's lifetime.
			if (title == value)
				return;

			if (title != null)
			{
				title.Dispose();
			}
			title = value;
		}
	}

	protected virtual void ExecuteElementItemPropertyChangeCommand(IElementItem elementItem, string propertyName, object propertyValue)
	{
		// The single property command runs inside a multi-command transaction, which is committed
		// right after it.
		CommandsService.BeginMultiCommandTransaction();
		ExecuteElementItemPropertyCommand(elementItem, propertyName, x => propertyValue);
		CommandsService.CommitMultiCommandTransaction(false);
	}

	protected void ExecuteElementItemPropertyCommand(IElementItem elementItem, string propertyName, Func<IElementItem, object> propertyValueFunc)
	{
		// The value is computed from the element item. The target document comes from the element
		// item itself, not from this view model's model.
		var command = GetPropertiesChangeCommandForElementItem(elementItem, elementItem.GetDrawingDocument(), propertyName, propertyValueFunc(elementItem));
		CommandsService.Execute(command);
	}

	public ICommand GetPropertiesChangeCommandForElementItem(IElementItem elementItem, DrawingDocument document, string propertyName, object value)
	{
		return new ObjectPropertyChangeCommand
		{
			Object = elementItem,
			Document = document,
			PropertyName = propertyName,
			Value = value
		};
	}
}
