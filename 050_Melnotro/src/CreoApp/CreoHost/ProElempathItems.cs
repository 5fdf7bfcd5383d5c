/*
 * Builds the ordered list of path items that a ProElempath carries. The list is native, allocated
 * or wrapped here, with ProElempathItemsWrapper_Free registered to release it. Items can be
 * appended, overwritten by position, or resized away. Each item pairs a PathItemType with an int
 * id or index.
 */
namespace CreoApp.CreoHost
{
  using System;
  using System.Runtime.InteropServices;

  public class ProElempathItems : CreoApiObject
  {
    [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProElempathItemsWrapper_Alloc", CallingConvention = CallingConvention.Cdecl)]
    private static extern IntPtr ApiCreate();

    [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProElempathItemsWrapper_Free", CallingConvention = CallingConvention.Cdecl)]
    private static extern void ApiDelete(IntPtr handle);

    /// <summary>
    /// Sent to the host as its int, 1 for ID and 2 for INDEX, by AddItem, SetItem and the
    /// ProElement child queries.
    /// </summary>
    public enum PathItemType
    {
      ID = 1,
      INDEX = 2
    }

    public ProElempathItems(IntPtr handle)
      : base(handle, new CreoApiObject.FreeHandleDelegate(ProElempathItems.ApiDelete))
    {
    }

    public ProElempathItems()
      : base(ProElempathItems.ApiCreate(), new CreoApiObject.FreeHandleDelegate(ProElempathItems.ApiDelete))
    {
    }

    public int Size() => ProElempathItems.ApiSize(this.Handle);

    [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProElempathItemsWrapper_Size", CallingConvention = CallingConvention.Cdecl)]
    private static extern int ApiSize(IntPtr handle);

    /// <summary>
    /// Changes the item count through the host; Size reads it back.
    /// </summary>
    public void Resize(int newSize) => ProElempathItems.ApiResize(this.Handle, newSize);

    [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProElempathItemsWrapper_Resize", CallingConvention = CallingConvention.Cdecl)]
    private static extern void ApiResize(IntPtr handle, int newSize);

    /// <summary>
    /// Appends an item. The value is typed as ProElementId but crosses as an int, so an INDEX item
    /// needs its number cast to ProElementId.
    /// </summary>
    public void AddItem(ProElempathItems.PathItemType itemType, ProElementId itemId)
    {
      ProElempathItems.ApiItemAdd(this.Handle, (int) itemType, (int) itemId);
    }

    [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProElempathItemsWrapper_ItemAdd", CallingConvention = CallingConvention.Cdecl)]
    private static extern void ApiItemAdd(IntPtr handle, int itemType, int itemId);

    /// <summary>
    /// Overwrites the item at position index with a plain int, which suits either item type; no
    /// range check is made on the managed side.
    /// </summary>
    public void SetItem(int index, ProElempathItems.PathItemType itemType, int itemId)
    {
      ProElempathItems.ApiItemSet(this.Handle, index, (int) itemType, itemId);
    }

    [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProElempathItemsWrapper_ItemSet", CallingConvention = CallingConvention.Cdecl)]
    private static extern void ApiItemSet(IntPtr handle, int index, int itemType, int itemId);
  }
}
