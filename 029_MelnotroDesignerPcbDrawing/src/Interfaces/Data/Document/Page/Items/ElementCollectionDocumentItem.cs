/*
 * Base class for document items that hold child element items. It owns an ElementItemCollection
 * and re-raises that collection's add and remove events as its own ChildAdded and ChildRemoved,
 * each followed by a Children property-change notification. The document constructor adds a
 * "Title" linked-text child when NeedTitle is true, and the id constructor adds none. The title
 * child, looked up by key, supplies the caption, and InternalData snapshots every child's data.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Model.DataStructures;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics.Items;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items
{
	public abstract class ElementCollectionDocumentItem : DrawingDocumentUnitsItem, IElementItemCollectionDocumentItem
	{
		private ElementItemCollection internalElementItemCollection;

		public event Action<IElementItemCollection, IElementItem> ChildAdded;
		public event Action<IElementItemCollection, IElementItem> ChildRemoved;

		/// <summary>
		/// This is read from the base constructor, so an override runs before the derived
		/// constructor body and must not rely on state that body sets.
		/// </summary>
		protected virtual bool NeedTitle => true;

		protected ElementCollectionDocumentItem(DrawingDocument document) : base(document)
		{
			// Assigning through the property rather than the field wires the add and remove
			// handlers before any child is added.
			InternalElementItemCollection = new ElementItemCollection(this);
			if (NeedTitle) {
				AddChild(new LinkedTextElementItem("Title"));
			}
		}

		/// <summary>
		/// No title child is added on this path, regardless of NeedTitle.
		/// </summary>
		protected ElementCollectionDocumentItem(int id) : base(id)
		{
			InternalElementItemCollection = new ElementItemCollection(this);
		}

		/// <summary>
		/// Nulling the collection through the property unhooks the handlers and disposes the old
		/// collection. Afterwards Children returns null, and the members that use the collection
		/// without a null check must not be called.
		/// </summary>
		public void Dispose()
		{
			InternalElementItemCollection = null;
		}

		#region ElementItemCollection Implementation

		public IEnumerable<IElementItem> Children => InternalElementItemCollection?.Children;

		public void AddChild(IElementItem item)
		{
			InternalElementItemCollection.AddChild(item);
		}

		public void RemoveChild(IElementItem item)
		{
			InternalElementItemCollection.RemoveChild(item);
			// The removed child is disposed here, so callers must not reuse it after removal.
			item.Dispose();
		}

		public bool ContainsChild(IElementItem item)
		{
			return InternalElementItemCollection.ContainsChild(item);
		}

		public int ChildrenCount => InternalElementItemCollection.ChildrenCount;

		public void ClearChildren()
		{
			InternalElementItemCollection.ClearChildren();
		}

		public IElementItem this[string key] => InternalElementItemCollection[key];

		private void ElementsElementAdded(IElementItemCollection arg1, IElementItem item)
		{
			ChildAdded?.Invoke(this, item);
			OnPropertyChanged(nameof(Children));
		}

		private void ElementsElementRemoved(IElementItemCollection arg1, IElementItem item)
		{
			ChildRemoved?.Invoke(this, item);
			OnPropertyChanged(nameof(Children));
		}
		#endregion ElementItemCollection Implementation

		public LinkedTextElementItem Title => this[nameof(Title)] as LinkedTextElementItem;

		public ElementItemCollection InternalElementItemCollection
		{
			get => internalElementItemCollection;
			// Assigning the same instance does nothing. Otherwise the old collection is unhooked
			// and disposed before the new one is hooked, so no collection gets its handlers
			// attached twice.
			private set
			{
				if (internalElementItemCollection == value) {
					return;
				}

				if (internalElementItemCollection != null) {
					internalElementItemCollection.ChildAdded -= ElementsElementAdded;
					internalElementItemCollection.ChildRemoved -= ElementsElementRemoved;
					internalElementItemCollection.Dispose();
				}
				internalElementItemCollection = value;
				if (internalElementItemCollection != null) {
					internalElementItemCollection.ChildAdded += ElementsElementAdded;
					internalElementItemCollection.ChildRemoved += ElementsElementRemoved;
				}
			}
		}

		/// <summary>
		/// The title text is used only when the title is shown and the text is not blank. A hidden
		/// title, or one that is only spaces, falls back to GetItemTypeCaption().
		/// </summary>
		public override string GetCaption()
		{
			if (Title.IsShow && !string.IsNullOrWhiteSpace(Title.Title)) {
				return Title.Title;
			}
			return GetItemTypeCaption();
		}

		public virtual InternalData GetInternalData()
		{
			return new InternalData(this);
		}

		public virtual void SetInternalData(InternalData internalData)
		{
			// Only the title's data is applied from the snapshot; the other children's entries are
			// not restored here.
			Title.SetInternalData(internalData.Title);
		}

		/// <summary>
		/// Snapshot of child element data. Title is the first linked-text entry among the children.
		/// </summary>
		public class InternalData : IInternalData
		{
			public static InternalData GetDefaultData()
			{
				return new InternalData();
			}

			/// <summary>
			/// Default data holds a single title entry using Arial at size 14.
			/// </summary>
			protected InternalData()
			{
				var title = LinkedTextElementItem.LinkedTextInternalData.GetLinkedTextDefaultData();
				title.FontStyle = new FontStyle("Arial", 14);
				this.ChildrenInternalDatas = new[] {
					title
				};
			}

			public InternalData(ElementCollectionDocumentItem item)
			{
				// ToArray captures the children eagerly, so adding or removing children later does
				// not change which entries the snapshot holds.
				this.ChildrenInternalDatas = item.Children.Select(elementItem => elementItem.GetInternalData()).ToArray();
			}

			public LinkedTextElementItem.LinkedTextInternalData Title => ChildrenInternalDatas.OfType<LinkedTextElementItem.LinkedTextInternalData>().FirstOrDefault();
			public IEnumerable<IInternalData> ChildrenInternalDatas { get; }
		}
	}
}
