/*
 * Keeps a render collection's children in step with the element collection it renders, with one
 * render item per element made by a factory. On construction, and whenever either end is
 * reassigned, a full diff removes render items whose elements are gone and adds items for new
 * elements. After that, the source's add and remove events update the destination one element at a
 * time. The factory must be stored before either property is set, because setting them already
 * runs the sync.
 */
using System;
using System.Linq;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics;

namespace Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers
{
	/// <summary>
	/// Controller that synchronize the items of a collection with items of another collection
	/// </summary>
	public class RenderItemCollectionController : IDisposable
	{
		private readonly Func<IElementItem, IRenderItem> renderFactory;
		private IElementItemCollection source;
		private IRenderItemCollection destination;

		public RenderItemCollectionController(IRenderItemCollection renderItemCollection, Func<IElementItem, IRenderItem> renderFactory)
		{
			if (renderFactory == null)
			{
				throw new ArgumentNullException("renderFactory");
			}

			// Stored before Source and Destination are assigned, since the sync they trigger calls
			// the factory through AddItem.
			this.renderFactory = renderFactory;

			// Source is set while Destination is still null, so its sync returns early. The full
			// sync runs once, when Destination is assigned on the next line.
			Source = renderItemCollection.ElementItemCollection;
			Destination = renderItemCollection;
		}

		/// <summary>
		/// Dispose controller
		/// </summary>
		public void Dispose()
		{
			// Clearing Source first unsubscribes from its events. Destination is still set at that
			// point, so UpdateDestinations clears the destination's children.
			Source = null;
			Destination = null;
		}

		/// <summary>
		/// Source collection
		/// </summary>
		public IElementItemCollection Source
		{
			get
			{
				return source;
			}
			private set
			{
				// Reassigning the same instance does nothing, so the events are never subscribed
				// twice.
				if (ReferenceEquals(source, value)) return;

				if (source != null) UnsubscribeCollection(source);

				source = value;

				if (source != null) SubscribeCollection(source);

				UpdateDestinations();
			}
		}

		private void SubscribeCollection(IElementItemCollection collection)
		{
			collection.ChildAdded += SourceChildAdded;
			collection.ChildRemoved += SourceChildRemoved;
		}

		private void UnsubscribeCollection(IElementItemCollection collection)
		{
			collection.ChildAdded -= SourceChildAdded;
			collection.ChildRemoved -= SourceChildRemoved;
		}

		/// <summary>
		/// Destination collection
		/// </summary>
		public IRenderItemCollection Destination
		{
			get
			{
				return destination;
			}
			private set
			{
				if (ReferenceEquals(destination, value)) return;

				destination = value;

				UpdateDestinations();
			}
		}

		private void UpdateDestinations()
		{
			if (Destination == null) return;

			if (Source == null)
			{
				Destination.ClearChildren();
				return;
			}

			// Both sides are compared as sets of elements, with render items mapped back to the
			// element they render. Example: source {A, B, C} and destination rendering {B, D}
			// remove D, then add A and C.
			var sourceItems = Source.Children.ToArray();
			var destinationItems = Destination.Children.Select(item => item.Item).ToArray();

			// Remove childs, which no longer exists in source
			var removeItems = destinationItems.Except(sourceItems).ToArray();
			foreach (var removeItem in removeItems)
			{
				RemoveItem(Destination, removeItem);
			}

			// Add childs, which are not present in destination collection
			var addItems = sourceItems.Except(destinationItems).ToArray();
			foreach (var addItem in addItems)
			{
				AddItem(Destination, addItem);
			}
		}

		private void SourceChildAdded(IElementItemCollection collection, IElementItem child)
		{
			AddItem(Destination, child);
		}

		private void SourceChildRemoved(IElementItemCollection collection, IElementItem child)
		{
			RemoveItem(Destination, child);
		}

		private void AddItem(IRenderItemCollection renderCollection, IElementItem item)
		{
			var renderItem = renderFactory(item);
			if (renderItem == null) return;

			// The item is added to the collection before Initialize runs on it.
			renderCollection.AddChild(renderItem);

			renderItem.Initialize();
		}

		private void RemoveItem(IRenderItemCollection renderCollection, IElementItem item)
		{
			// The render item is looked up by element. An element with no render item, such as one
			// the factory declined, is ignored.
			var renderItem = renderCollection.GetRenderItem(item);
			if (renderItem == null) return;

			renderCollection.RemoveChild(renderItem);

			// The collection only drops the item; it is disposed here.
			renderItem.Dispose();
		}
	}
}
