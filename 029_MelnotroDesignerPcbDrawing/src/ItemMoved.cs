/*
 * Defines the callback signature for moving one bookmark tree item relative to another.
 */
using Melnotro.Designer.PcbDrawing.Implementation.UI.BookmarksPanel;

namespace Melnotro.Designer.PcbDrawing;

public delegate void ItemMoved(BookmarkTreeItem sourceItem, BookmarkTreeItem TargetIemItem);
