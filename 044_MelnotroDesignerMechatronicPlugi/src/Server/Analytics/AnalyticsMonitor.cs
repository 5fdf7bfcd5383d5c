/*
 * Wraps a native analytics library through P/Invoke. The constructor creates a native monitor from
 * a product id and version, Initialize attaches an installation id and label pairs, Track and
 * TrackValue report features, and Dispose stops the monitor. Every import uses the C calling
 * convention and passes strings as ANSI C strings. Each wrapper method passes the handle that
 * Create returned.
 */
using System;
using System.Runtime.InteropServices;

namespace Melnotro.Designer.Mechatronic.Plugin.Server.Analytics
{
	public class AnalyticsMonitor : IDisposable
	{
		// Native MSC wrapper functions
		[DllImport("Analytics.Monitor.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Monitor_Create", CharSet = CharSet.Ansi)]
		private static extern IntPtr Create([MarshalAs(UnmanagedType.LPStr)] string productId, [MarshalAs(UnmanagedType.LPStr)] string productVersion);

		/// <summary>
		/// Within this class it is called only from Dispose.
		/// </summary>
		[DllImport("Analytics.Monitor.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Monitor_Stop", CharSet = CharSet.Ansi)]
		private static extern void Stop(IntPtr monitor);

		[DllImport("Analytics.Monitor.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Monitor_TrackFeature", CharSet = CharSet.Ansi)]
		private static extern void TrackFeature(IntPtr monitor, [MarshalAs(UnmanagedType.LPStr)] string feature);

		[DllImport("Analytics.Monitor.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Monitor_TrackFeatureStart", CharSet = CharSet.Ansi)]
		private static extern void TrackFeatureStart(IntPtr monitor, [MarshalAs(UnmanagedType.LPStr)] string feature);

		[DllImport("Analytics.Monitor.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Monitor_TrackFeatureStop", CharSet = CharSet.Ansi)]
		private static extern void TrackFeatureStop(IntPtr monitor, [MarshalAs(UnmanagedType.LPStr)] string feature);

		[DllImport("Analytics.Monitor.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Monitor_TrackFeatureCancel", CharSet = CharSet.Ansi)]
		private static extern void TrackFeatureCancel(IntPtr monitor, [MarshalAs(UnmanagedType.LPStr)] string feature);

		[DllImport("Analytics.Monitor.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Monitor_TrackFeatureValue", CharSet = CharSet.Ansi)]
		private static extern void TrackFeatureValue(IntPtr monitor, [MarshalAs(UnmanagedType.LPStr)] string feature, long value);

		[DllImport("Analytics.Monitor.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Monitor_SetInstallationInfo", CharSet = CharSet.Ansi)]
		private static extern void SetInstallationInfo(IntPtr monitor, [MarshalAs(UnmanagedType.LPStr)] string installationID);

		[DllImport("Analytics.Monitor.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Monitor_GetCookieId", CharSet = CharSet.Ansi)]
		private static extern void GetCookieId(IntPtr monitor);

		/// <summary>
		/// keys and values are parallel arrays, and count is their shared length.
		/// </summary>
		[DllImport("Analytics.Monitor.dll", CallingConvention = CallingConvention.Cdecl, EntryPoint = "Monitor_SetInstallationInfoAndProperties", CharSet = CharSet.Ansi)]
		private static extern void SetInstallationInfoAndProperties(IntPtr monitor, [MarshalAs(UnmanagedType.LPStr)] string installationID, string[] keys, string[] values, int count);

		// C# wrapper
		private IntPtr handle;
		/// <summary>
		/// This object owns the returned pointer until Dispose passes it to Stop.
		/// </summary>
		public AnalyticsMonitor(string productId, string productVersion)
		{
			handle = Create(productId, productVersion);
		}

		/// <summary>
		/// Splits each tuple into parallel key and value arrays in list order, so keys[i] pairs
		/// with values[i]. An empty list sends two empty arrays and a count of 0, and a null list
		/// throws NullReferenceException.
		/// </summary>
		public void Initialize(string installationId, System.Collections.Generic.List<Tuple<string, string>> properties)
		{
			var array = properties.ToArray();
			var keys = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(array, (i) => { return i.Item1; }));
			var values = System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(array, (i) => { return i.Item2; }));
			SetInstallationInfoAndProperties(handle, installationId, keys, values, keys.Length);
		}

		public void Track(string featureId)
		{
			TrackFeature(handle, featureId);
		}

		public void TrackValue(string featureId, long value)
		{
			TrackFeatureValue(handle, featureId, value);
		}

		/// <summary>
		/// Clears the handle after stopping, so this object no longer refers to the native monitor.
		/// </summary>
		public void Dispose()
		{
			Stop(handle);
			handle = IntPtr.Zero;
		}
	}
}
