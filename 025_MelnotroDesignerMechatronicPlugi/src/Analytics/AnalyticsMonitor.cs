/*
 * Wraps a native analytics monitor library through P/Invoke and holds the opaque handle that
 * library creates. The constructor creates the native monitor for a product id and version.
 * Initialize sends an installation id with key/value properties, and Track and TrackValue record
 * named features. Dispose stops the native monitor and clears the handle. Every call forwards the
 * handle made in the constructor, so construction must come first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace Melnotro.Designer.Mechatronic.Plugin.Server.Analytics
{
    public class AnalyticsMonitor : IDisposable
    {
        /// <summary>
        /// Opaque native pointer from Monitor_Create, passed as the first argument to every other
        /// import and set to IntPtr.Zero by Dispose.
        /// </summary>
        private IntPtr handle;

        #region DLL imports

        /// <summary>
        /// Each import uses the cdecl convention and marshals .NET strings as null-terminated ANSI
        /// char pointers.
        /// </summary>
        [DllImport("Analytics.Monitor.dll", EntryPoint = "Monitor_Create", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern IntPtr Create([MarshalAs(UnmanagedType.LPStr)] string productId, [MarshalAs(UnmanagedType.LPStr)] string productVersion);

        [DllImport("Analytics.Monitor.dll", EntryPoint = "Monitor_Stop", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern void Stop(IntPtr monitor);

        [DllImport("Analytics.Monitor.dll", EntryPoint = "Monitor_TrackFeature", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern void TrackFeature(IntPtr monitor, [MarshalAs(UnmanagedType.LPStr)] string feature);

        [DllImport("Analytics.Monitor.dll", EntryPoint = "Monitor_TrackFeatureStart", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern void TrackFeatureStart(IntPtr monitor, [MarshalAs(UnmanagedType.LPStr)] string feature);

        [DllImport("Analytics.Monitor.dll", EntryPoint = "Monitor_TrackFeatureStop", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern void TrackFeatureStop(IntPtr monitor, [MarshalAs(UnmanagedType.LPStr)] string feature);

        [DllImport("Analytics.Monitor.dll", EntryPoint = "Monitor_TrackFeatureCancel", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern void TrackFeatureCancel(IntPtr monitor, [MarshalAs(UnmanagedType.LPStr)] string feature);

        [DllImport("Analytics.Monitor.dll", EntryPoint = "Monitor_TrackFeatureValue", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern void TrackFeatureValue(IntPtr monitor, [MarshalAs(UnmanagedType.LPStr)] string feature, long value);

        [DllImport("Analytics.Monitor.dll", EntryPoint = "Monitor_SetInstallationInfo", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern void SetInstallationInfo(IntPtr monitor, [MarshalAs(UnmanagedType.LPStr)] string installationID);

        [DllImport("Analytics.Monitor.dll", EntryPoint = "Monitor_GetCookieId", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern void GetCookieId(IntPtr monitor);

        /// <summary>
        /// keys and values are marshaled as arrays of string pointers; count tells the native side
        /// how many pairs to read, because bare pointers carry no length.
        /// </summary>
        [DllImport("Analytics.Monitor.dll", EntryPoint = "Monitor_SetInstallationInfoAndProperties", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Ansi)]
        private static extern void SetInstallationInfoAndProperties(
            IntPtr monitor,
            [MarshalAs(UnmanagedType.LPStr)] string installationID,
            string[] keys,
            string[] values,
            int count);
        #endregion

        #region Constructor

        public AnalyticsMonitor(string productId, string productVersion)
        {
            handle = Create(productId, productVersion);
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// properties must not be null. Both arrays are projected from one tuple snapshot, so
        /// keys[i] pairs with values[i] and the lengths match. For example,
        /// [("MCAD_Type","A"),("UserId","u")] gives keys [MCAD_Type, UserId], values [A, u] and a
        /// count of 2.
        /// </summary>
        public void Initialize(string installationId, List<Tuple<string, string>> properties)
        {
            var tuples = properties.ToArray();
            var keys = tuples.Select(i => i.Item1).ToArray();
            var values = tuples.Select(i => i.Item2).ToArray();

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

        #endregion

        #region IDisposable Support

        /// <summary>
        /// Stops the native monitor, then zeros the handle so this instance no longer holds the
        /// released pointer.
        /// </summary>
        public void Dispose()
        {
            Stop(handle);
            handle = IntPtr.Zero;
        }

        #endregion
    }
}
