/*
 * Extends the comment thread with an object unique id and two int rectangles, one for the area and
 * one for the text. Each rectangle has left, top, right and bottom getters and setters. It also
 * holds an indexed collection of drawing items.
 */
using System;
using System.Runtime.InteropServices;

namespace EDP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICommentThreadGraphical : ICommentThread
    {
        [DispId(525415)] string GetObjectUniqueId();
        /// <summary>
        /// Each rectangle is four separate ints, so changing a whole rectangle takes four setter
        /// calls.
        /// </summary>
        [DispId(525496)] int GetAreaLeft();
        [DispId(525480)] int GetAreaTop();
        [DispId(525481)] int GetAreaRight();
        [DispId(525509)] int GetAreaBottom();
        [DispId(525450)] int GetTextLeft();
        [DispId(525485)] int GetTextTop();
        [DispId(525430)] int GetTextRight();
        [DispId(525376)] int GetTextBottom();
        [DispId(525426)] void SetObjectUniqueId(string argValue);
        [DispId(525448)] void SetAreaLeft(int argValue);
        [DispId(525494)] void SetAreaTop(int argValue);
        [DispId(525407)] void SetAreaRight(int argValue);
        [DispId(525418)] void SetAreaBottom(int argValue);
        [DispId(525444)] void SetTextLeft(int argValue);
        [DispId(525470)] void SetTextTop(int argValue);
        [DispId(525503)] void SetTextRight(int argValue);
        [DispId(525392)] void SetTextBottom(int argValue);
        /// <summary>
        /// Drawing items can be counted, read by index as untyped objects, added, removed one at a
        /// time by index, or removed all at once.
        /// </summary>
        [DispId(525475)] int GetDrawingItemCount();
        [DispId(525439)] [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)] object Internal_GetDrawingItem(int argIndex);
        [DispId(525511)] [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)] void AddDrawingItem(object argItem);
        [DispId(525437)] void RemoveDrawingItems();
        [DispId(525502)] void RemoveDrawingItem(int argIndex);
        /// <summary>
        /// Creates an item from an int item type and returns it as object; AddDrawingItem also
        /// takes object.
        /// </summary>
        [DispId(525408)] [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)] object Internal_CreateDrawingItem(int argItemType);
    }
}
