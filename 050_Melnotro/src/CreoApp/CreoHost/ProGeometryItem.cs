/*
 * Exposes native geometry items to managed code in two layers. ProGeometryItem wraps a model item:
 * it converts the item into a curve, edge or surface wrapper, reads point coordinates or an
 * activity flag, or fetches its geometry data. ProGeometryItemData wraps that data and reads its
 * type and its curve, surface or coordinate-system payload. Where native code returns a zero
 * handle, the member returns null, so callers must check each result. Every access calls native
 * code again and builds a new wrapper.
 */
using System;
using System.Runtime.InteropServices;

namespace CreoApp.CreoHost
{
	/// <summary>
	/// Wraps a geometry-data handle and hands the base class this wrapper's own free routine for
	/// it.
	/// </summary>
	public class ProGeometryItemData:CreoApiObject
	{
		class Api
		{
			[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
			static public extern void ProGeomitemdataWrapper_Free(IntPtr handle);

			[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
			static public extern int ProGeomitemdataWrapper_TypeGet(IntPtr handle);

			[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
			static public extern IntPtr ProGeomitemdataWrapper_CurveDataGet(IntPtr handle);

			[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
			static public extern IntPtr ProGeomitemdataWrapper_SurfaceDataGet(IntPtr handle);

			/// <summary>
			/// Fills a caller-supplied value by reference instead of returning a handle.
			/// </summary>
			[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
			static public extern void ProGeomitemdataWrapper_CsysDataGet(IntPtr handle,ref ProCsysData data);
		}

		public ProGeometryItemData(IntPtr handle):base(handle, Api.ProGeomitemdataWrapper_Free)
		{
		}

		/// <summary>
		/// The native integer is cast straight to ProType with no range check, so an unlisted value
		/// passes through as an undefined enum value.
		/// </summary>
		public ProType GeometryType
		{
			get
			{
				return (ProType)Api.ProGeomitemdataWrapper_TypeGet(this.Handle);
			}
		}

		public ProCurveData CurveData
		{
			get
			{
				IntPtr curveDataHandle = Api.ProGeomitemdataWrapper_CurveDataGet(this.Handle);
				// A zero handle is treated as no curve data, and null is returned instead of a
				// wrapper around an empty handle.
				if (curveDataHandle == IntPtr.Zero)
				{
					return null;
				}
				return new ProCurveData(curveDataHandle);
			}
		}

		public ProSurfaceData SurfaceData
		{
			get
			{
				IntPtr surfaceDataHandle = Api.ProGeomitemdataWrapper_SurfaceDataGet(this.Handle);
				if (surfaceDataHandle == IntPtr.Zero)
				{
					return null;
				}
				return new ProSurfaceData(surfaceDataHandle);
			}
		}

		public ProCsysData CsysData
		{
			get
			{
				// The local starts from CreateDefault and is then passed by reference for the
				// native call to fill.
				ProCsysData data = ProCsysData.CreateDefault();
				Api.ProGeomitemdataWrapper_CsysDataGet(this.Handle,ref data);
				return data;
			}
		}
	}

	public class ProGeometryItem:ProModelitem
	{
		class Api
		{
			[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
			static public extern IntPtr ProGeomitemWrapper_ToSurface(IntPtr handle);

			[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
			static public extern IntPtr ProGeomitemWrapper_ToEdge(IntPtr handle);

			[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
			static public extern IntPtr ProGeomitemWrapper_ToQuilt(IntPtr handle);

			[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
			static public extern IntPtr ProGeomitemWrapper_ToCurve(IntPtr handle);

			[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
			static public extern IntPtr ProGeomitemWrapper_ToCsys(IntPtr handle);

			[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
			static public extern IntPtr ProGeomitemWrapper_ToAxis(IntPtr handle);

			[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
			static public extern IntPtr ProGeomitemWrapper_ToPoint(IntPtr handle);

			[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
			static public extern IntPtr ProGeomitemWrapper_FeatureGet(IntPtr handle);

			[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
			static public extern IntPtr ProGeomitemWrapper_ToPointCoords(IntPtr handle, double[] point);

			[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
			static public extern IntPtr ProGeomitemdataWrapper_GeomitemdataGet(IntPtr handle);

			[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
			static public extern int ProGeomitemdataWrapper_IsInactive(IntPtr handle);
		}

		/// <summary>
		/// An item can be bound in two ways: by owning model, type and id, or by an existing
		/// handle. Both go to ProModelitem.
		/// </summary>
		public ProGeometryItem(IntPtr ownerModel, ProType type, int id) : base(ownerModel, type, id)
		{
		}

		public ProGeometryItem(IntPtr handle):base(handle)
		{
		}

		/// <summary>
		/// Each get asks native code for a new data handle and wraps it, so two reads yield two
		/// separate ProGeometryItemData objects.
		/// </summary>
		public ProGeometryItemData GeometryData
		{
			get
			{
				IntPtr dataHandle = Api.ProGeomitemdataWrapper_GeomitemdataGet(this.Handle);
				if (dataHandle == IntPtr.Zero)
				{
					return null;
				}
				return new ProGeometryItemData(dataHandle);
			}
		}

		/// <summary>
		/// Returns null when native code gives a zero handle, meaning the item does not convert to
		/// a curve.
		/// </summary>
		public ICurve ToCurve()
		{
			IntPtr surfHandle = Api.ProGeomitemWrapper_ToCurve(this.Handle);
			if (surfHandle == IntPtr.Zero)
			{
				return null;
			}
			return new ProCurve(surfHandle);
		}

		/// <summary>
		/// ProEdge is returned through the same ICurve interface as ToCurve, so callers can handle
		/// edges and curves alike.
		/// </summary>
		public ICurve ToEdge()
		{
			IntPtr handle = Api.ProGeomitemWrapper_ToEdge(this.Handle);
			if (handle == IntPtr.Zero)
			{
				return null;
			}
			return new ProEdge(handle);
		}

		public ProSurface ToSurface()
		{
			IntPtr surfHandle = Api.ProGeomitemWrapper_ToSurface(this.Handle);
			if (surfHandle == IntPtr.Zero)
			{
				return null;
			}
			return new ProSurface(surfHandle);
		}

		/// <summary>
		/// Allocates a three-element buffer for X, Y and Z that the native call fills. The native
		/// return value is discarded.
		/// </summary>
		public double[] ToPointCoords()
		{
			double[] result = new double[3];

			Api.ProGeomitemWrapper_ToPointCoords(this.Handle,result);

			return result;
		}

		/// <summary>
		/// Negates the native inactive flag: 0 gives true, and any non-zero value gives false.
		/// </summary>
		public bool IsActive
		{
			get
			{
				return Api.ProGeomitemdataWrapper_IsInactive(this.Handle) == 0;
			}
		}
	}
}
