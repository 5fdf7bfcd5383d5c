/*
 * Wraps a native element path, the address that ProElement.GetChild resolves against an element.
 * The path is allocated or wrapped here, and ProElempathWrapper_Free is registered to release it.
 * Its items are read or replaced as a ProElempathItems list.
 */
namespace CreoApp.CreoHost
{
  using System;
  using System.Runtime.InteropServices;

  public class ProElempath : CreoApiObject
  {
    [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProElempathWrapper_Alloc", CallingConvention = CallingConvention.Cdecl)]
    private static extern IntPtr ApiCreate();

    [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProElempathWrapper_Free", CallingConvention = CallingConvention.Cdecl)]
    private static extern void ApiDelete(IntPtr handle);

    public ProElempath(IntPtr handle)
      : base(handle, new CreoApiObject.FreeHandleDelegate(ProElempath.ApiDelete))
    {
    }

    public ProElempath()
      : base(ProElempath.ApiCreate(), new CreoApiObject.FreeHandleDelegate(ProElempath.ApiDelete))
    {
    }

    /// <summary>
    /// Each read allocates a fresh ProElempathItems and has the host fill it from this path; the
    /// setter gives the host the handle of the supplied items.
    /// </summary>
    public ProElempathItems PathItems
    {
      get
      {
        ProElempathItems proElempathItems = new ProElempathItems();
        ProElempath.ApiDataGet(this.Handle, proElempathItems.Handle);
        return proElempathItems;
      }
      set => ProElempath.ApiDataSet(this.Handle, value.Handle);
    }

    [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProElempathWrapper_DataSet", CallingConvention = CallingConvention.Cdecl)]
    private static extern void ApiDataSet(IntPtr handle, IntPtr pathItems);

    [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProElempathWrapper_DataGet", CallingConvention = CallingConvention.Cdecl)]
    private static extern void ApiDataGet(IntPtr handle, IntPtr pathItems);

    /// <summary>
    /// Number of items in the path, as the host reports it.
    /// </summary>
    public int PathSize => ProElempath.ApiSizeGet(this.Handle);

    [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProElempathWrapper_SizeGet", CallingConvention = CallingConvention.Cdecl)]
    private static extern int ApiSizeGet(IntPtr handle);
  }
}
