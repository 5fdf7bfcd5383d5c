using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;

namespace CreoApp.CreoHost
{
	/// <summary>
	/// Wraps a native model-item handle, which is released through ProModelitemWrapper_Free. The
	/// surface texture calls treat this item as the owning surface.
	/// </summary>
	public class ProModelitem : CreoApiObject
	{
		[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProSurfaceWrapper_SideAppearancepropsSet", CallingConvention = CallingConvention.Cdecl)]
		static extern int ApiSideAppearancepropsSet(IntPtr owner, ProSurface.Side surfaceSide, ProTextureAppearanceProps props);

		/// <summary>
		/// Assigns texture shader appearance properties to the side of the surface.
		/// </summary>
		/// <param name="side">The side of the surface.</param>
		/// <param name="props">The appearance properties.</param>
		/// <returns></returns>
		public ProError SetTextureSideAppearance(ProSurface.Side side, ProTextureAppearanceProps props)
		{
			// Returns the raw native status cast to ProError. Codes that ProError does not list
			// still pass through unchanged.
			return (ProError)ApiSideAppearancepropsSet(Handle, side, props);
		}

		[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProSurfaceWrapper_SideTexturepropsSet", CallingConvention = CallingConvention.Cdecl)]
		static extern int ApiSideTexturepropsSet(IntPtr owner, ProSurface.Side surfaceSide, ProTextureProps props);

		/// <summary>
		/// Sets texture properties (mapping method, repeat, texture name) on the surface side.
		/// </summary>
		/// <param name="side">The side of the surface texture props will be assigned to.</param>
		/// <param name="props">The texture properties.</param>
		/// <returns></returns>
		public ProError SetTextureSide(ProSurface.Side side, ProTextureProps props)
		{
			return (ProError)ApiSideTexturepropsSet(Handle, side, props);
		}

		[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProSurfaceWrapper_SideTextureplacementpropsSet", CallingConvention = CallingConvention.Cdecl)]
		static extern int ApiSideTextureplacementpropsSet(IntPtr owner, ProSurface.Side side, ProTexturePlacementProps[] props, int count);

		/// <summary>
		/// Assings the texture placement properties to a surface.
		/// </summary>
		/// <param name="side">The side of the surface texture placement props (size, color) will be assigned to.</param>
		/// <param name="props">The texture placement properties.</param>
		/// <returns></returns>
		public ProError SetTextureSidePlacement(ProSurface.Side side, List<ProTexturePlacementProps> props)
		{
			// The count passed is the list length, so an empty list sends zero entries. A null
			// list throws before the native call is made.
			return (ProError)ApiSideTextureplacementpropsSet(Handle, side, props.ToArray(), props.Count);
		}

		[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProSurfaceWrapper_SideAppearancepropsGet", CallingConvention = CallingConvention.Cdecl)]
		static extern void ApiSideTextureAppearancepropsGet(IntPtr handle, ProSurface.Side side,
			[In, Out] ref ProTextureAppearanceProps props);

		/// <summary>
		/// Gets the texture applied to a surface side appearance properties.
		/// </summary>
		/// <param name="side">The side.</param>
		/// <returns>The appearance properties.</returns>
        public ProTextureAppearanceProps GetTextureSideAppearance( ProSurface.Side side )
		{
			// The struct is prefilled with defaults and passed by ref as In/Out. Any field the
			// native side leaves untouched keeps its default value.
			var props = ProTextureAppearanceProps.CreateDefault(0);
            ApiSideTextureAppearancepropsGet(Handle, side, ref props);
			return props;
		}

		[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProSurfaceWrapper_SideTexturepropsGet", CallingConvention = CallingConvention.Cdecl)]
		static extern void ApiSideTexturepropsGet(IntPtr handle, ProSurface.Side side,
			[In, Out] ref ProTextureProps props);

		/// <summary>
		/// Get's a surface side's texture properties.
		/// </summary>
		/// <param name="side">The side.</param>
		/// <returns>A data structure of ProTextureProps.</returns>
		public ProTextureProps GetTextureSide( ProSurface.Side side)
		{
			// Same pattern as the appearance getter: the defaults survive wherever the native side
			// does not write.
			var props = ProTextureProps.CreateDefault();
			ApiSideTexturepropsGet(Handle, side, ref props);
			return props;
		}

		[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProSurfaceWrapper_SideTextureplacementGet", CallingConvention = CallingConvention.Cdecl)]
		static extern void ApiSideTextureplacementpropsGet(IntPtr handle, ProSurface.Side side,
			[In, Out] ProTexturePlacementProps[] propsArray, ref int count);

		/// <summary>
		/// Gets the placement of a texture applied to a surface side.
		/// </summary>
		/// <param name="side">The side of the surface.</param>
		/// <returns>List of one or more Creo texture placement properties</returns>
        public IEnumerable<ProTexturePlacementProps> GetTextureSidePlacement( ProSurface.Side side)
		{
			// Four prefilled slots are offered to the native side.
			var propsArray = new ProTexturePlacementProps[4];
			for (int i = 0; i < propsArray.Length; i++)
			{
				propsArray[i] = ProTexturePlacementProps.CreateDefaultColor();
			}
			// The count starts at 0, so a call that reports nothing yields an empty list.
			int count = 0;
			ApiSideTextureplacementpropsGet(Handle, side, propsArray, ref count);
			var outList = new List<ProTexturePlacementProps>();
			// Only the first count entries are copied. Slots beyond that still hold their default
			// color values and are dropped.
			for (int i = 0; i < count; i++)
			{
				outList.Add(propsArray[i]);
			}
			return outList;
		}

		[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProModelitemWrapper_EmptyCreate", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr ApiConstruct();
		[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProModelitemWrapper_Construct", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr ApiConstruct( IntPtr owner, int type, int id );

		/// <summary>
		/// Initializes Creo Model item object
		/// </summary>
		/// <param name="ownerModel">The model in which the model item resides</param>
		/// <param name="type">The type of the model item</param>
		/// <param name="id">The ID of the model item</param>
		public ProModelitem( IntPtr ownerModel, ProType type, int id )
			: base(ApiConstruct(ownerModel, (int)type, id), ApiDelete)
		{
		}

		/// <summary>
		/// Initializes Creo model item
		/// </summary>
		public ProModelitem()
			: base(ApiConstruct(), ApiDelete)
		{
		}

		/// <summary>
		/// Initializes Creo model item
		/// </summary>
		/// <param name="handle">Handle to a valid Creo Model item object retrieved using Creo Application API</param>
		public ProModelitem( IntPtr handle)
			: base(handle, ApiDelete)
		{
		}

		[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProModelitemWrapper_Free", CallingConvention = CallingConvention.Cdecl)]
		static extern void ApiDelete(IntPtr handle);

		[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProModelitemWrapper_TypeGet", CallingConvention = CallingConvention.Cdecl)]
		static extern int ApiTypeGet(IntPtr handle);

		/// <summary>
		/// Gets the type of ProModelitem from the EnumProType enum.
		/// </summary>
		public ProType ModelItemType
		{
			get
			{
				// The int is cast to ProType without validation.
				return (ProType)ApiTypeGet(Handle);
			}

		}

		[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProModelitemWrapper_IdGet", CallingConvention = CallingConvention.Cdecl)]
		static extern int ApiIdGet(IntPtr handle);

		/// <summary>
		/// Gets ID of ProModelitem.
		/// </summary>
		public int ModelItemId { get { return ApiIdGet(Handle); } }

		[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProModelitemWrapper_OwnerGet", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr ApiOwnerGet(IntPtr handle);

		/// <summary>
		/// Gets the owner model for this ProModelitem.
		/// </summary>
		public ProModel Owner
		{
			get
			{
				// A new ProModel wrapper is created on every read, with no zero check. Each of
				// these wrappers frees its own handle.
				return new ProModel(ApiOwnerGet(Handle));
			}

		}

		[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProModelitemWrapper_NameGet", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		static extern void ApiNameGet(IntPtr handle, StringBuilder buffer);
		[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProModelitemWrapper_NameSet", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		static extern void ApiNameSet(IntPtr handle, string name );

		/// <summary>
		/// Gets and sets the name of a model item object.
		/// </summary>
		public string ModelItemName
		{
			get {
				// The native call receives no capacity argument, so this buffer is fixed at 40
				// characters.
				StringBuilder stringBuilder = new StringBuilder(40);
				ApiNameGet(Handle, stringBuilder);
				return stringBuilder.ToString();
			}
			set
			{
				// The value is marshalled as UTF-16. The native call returns no status, so a
				// rejected name is not reported here.
				ApiNameSet(Handle, value);
			}
		}

		[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProModelitemWrapper_NameCanChange", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		static extern int ApiNameCanChange(IntPtr handle);

		/// <summary>
		/// Checks if the name of a model item object can be changed.
		/// </summary>
		public bool NameCanChange
		{
			get {
				// Any nonzero result means the name can be changed.
				return ApiNameCanChange(Handle) != 0;
			}
		}

		/// <summary>
		/// Checks if model item is valid.
		/// </summary>
		public bool IsValid
		{
			get
			{
				// This only tests for a zero handle. It makes no native call to confirm that the
				// item still exists.
				return Handle != IntPtr.Zero;
			}
		}

	}
}
