/*
 * Wraps a native conic sketch entity held in the host library: two end points, a shoulder point
 * and a parameter. Each is read or written by a direct native call, with nothing cached in managed
 * memory. Every constructor hands its handle, new or supplied, to the base class together with
 * ApiDelete. Point getters return a freshly built Point2D, so changing the returned point leaves
 * the entity untouched; assign the property to write back.
 */
using System;
using System.Runtime.InteropServices;

namespace CreoApp.CreoHost
{
	public class ProEntityConic2D : ProEntity2D
	{
		[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEntityConic2DWrapper_Create", CallingConvention = CallingConvention.Cdecl)]
		static private extern IntPtr ApiCreate();

		[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEntityConic2DWrapper_Free", CallingConvention = CallingConvention.Cdecl)]
		static private extern void ApiDelete(IntPtr /*ProEntConic2D*/ handle);

		/// <summary>
		/// Getters pass a two-element buffer that the native side fills, with X at index 0 and Y at
		/// index 1.
		/// </summary>
		[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEntityConic2DWrapper_GetEnd0", CallingConvention = CallingConvention.Cdecl)]
		static private extern void ApiGetEnd0(IntPtr /*ProEntConic2D*/ handle, [MarshalAs(UnmanagedType.LPArray, SizeConst = 2)] double[] point);

		[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEntityConic2DWrapper_GetEnd1", CallingConvention = CallingConvention.Cdecl)]
		static private extern void ApiGetEnd1(IntPtr /*ProEntConic2D*/ handle, [MarshalAs(UnmanagedType.LPArray, SizeConst = 2)] double[] point);

		[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEntityConic2DWrapper_GetShoulder", CallingConvention = CallingConvention.Cdecl)]
		static private extern void ApiGetShoulder(IntPtr /*ProEntConic2D*/ handle, [MarshalAs(UnmanagedType.LPArray, SizeConst = 2)] double[] point);

		[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEntityConic2DWrapper_GetParameter", CallingConvention = CallingConvention.Cdecl)]
		static private extern double ApiGetParameter(IntPtr /*ProEntConic2D*/ handle);

		/// <summary>
		/// Setters take X and Y as separate doubles rather than as an array.
		/// </summary>
		[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEntityConic2DWrapper_SetEnd0", CallingConvention = CallingConvention.Cdecl)]
		static private extern void ApiSetEnd0(IntPtr /*ProEntConic2D*/ handle, double pointX, double pointY);

		[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEntityConic2DWrapper_SetEnd1", CallingConvention = CallingConvention.Cdecl)]
		static private extern void ApiSetEnd1(IntPtr /*ProEntConic2D*/ handle, double pointX, double pointY);

		[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEntityConic2DWrapper_SetShoulder", CallingConvention = CallingConvention.Cdecl)]
		static private extern void ApiSetShoulder(IntPtr /*ProEntConic2D*/ handle, double pointX, double pointY);

		[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProEntityConic2DWrapper_SetParameter", CallingConvention = CallingConvention.Cdecl)]
		static private extern void ApiSetParameter(IntPtr /*ProEntConic2D*/ handle, double parameter);

		public ProEntityConic2D() : base(ProEntityConic2D.ApiCreate(), ProEntityConic2D.ApiDelete)
		{
		}

		/// <summary>
		/// The base constructor creates the native entity first, so the handle is valid here. The
		/// four values are then written one by one in the order End0, End1, shoulder, parameter.
		/// </summary>
		public ProEntityConic2D(Point2D endPoint0, Point2D endPoint1, Point2D shoulderPoint, double parameter) : base(ProEntityConic2D.ApiCreate(), ProEntityConic2D.ApiDelete)
		{
			ApiSetEnd0(this.Handle, endPoint0.X, endPoint0.Y);
			ApiSetEnd1(this.Handle, endPoint1.X, endPoint1.Y);
			ApiSetShoulder(this.Handle, shoulderPoint.X, shoulderPoint.Y);
			ApiSetParameter(this.Handle, parameter);
		}

		/// <summary>
		/// Wraps an existing native entity; the handle goes to the base class with ApiDelete, the
		/// same as for entities created here.
		/// </summary>
		public ProEntityConic2D(IntPtr handle) : base(handle, ApiDelete)
		{
		}

		/// <summary>
		/// Each get allocates a new array and Point2D, so conic.EndPoint0.X = 5 changes only the
		/// copy.
		/// </summary>
		public Point2D EndPoint0
		{
			get
			{
				double[] point = new double[2];
				ApiGetEnd0(Handle, point);
				return new Point2D(point[0], point[1]);
			}
			set
			{
				ApiSetEnd0(this.Handle, value.X, value.Y);
			}
		}

		public Point2D EndPoint1
		{
			get
			{
				double[] point = new double[2];
				ApiGetEnd1(Handle, point);
				return new Point2D(point[0], point[1]);
			}
			set
			{
				ApiSetEnd1(this.Handle, value.X, value.Y);
			}
		}

		public Point2D ShoulderPoint
		{
			get
			{
				double[] point = new double[2];
				ApiGetShoulder(Handle, point);
				return new Point2D(point[0], point[1]);
			}
			set
			{
				ApiSetShoulder(this.Handle, value.X, value.Y);
			}
		}

		/// <summary>
		/// No managed range check; the value goes straight to and from native code.
		/// </summary>
		public double Parameter
		{
			get
			{
				return ApiGetParameter(Handle);
			}
			set
			{
				ApiSetParameter(this.Handle, value);
			}
		}
	}
}
