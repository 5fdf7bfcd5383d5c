/*
 * Wraps a native pattern structure allocated on construction and filled by native code, as
 * ProFeature.Pattern does. GetMembers has native code call a static callback once per member
 * feature, and a static inspector field routes each call to the pattern that started the visit, so
 * member visits must not overlap. GetLeader and GetHeader each hand native code a new ProFeature
 * whose handle it fills in.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace CreoApp.CreoHost
{
    public class ProPattern : CreoApiObject
    {
        /// <summary>
        /// Shared by every ProPattern and set at the start of each GetMembers call.
        /// </summary>
        private static ProPattern inspector;
        private List<ProFeature> featureItems = new List<ProFeature>();
        private delegate void FeatureVisitCallbackInternal(IntPtr ownerModel, int type, int id);

        #region implementation

        /// <summary>
        /// Allocates the native pattern and registers ApiFree as the function that releases it.
        /// </summary>
        public ProPattern() : base(ApiAlloc(), ApiFree) { }

        public IEnumerable<ProFeature> GetMembers()
        {
            inspector = this;
            // The same list instance is cleared and returned on every call, so a new call refills
            // an earlier result.
            featureItems.Clear();
            VisitMembers();
            return featureItems;
        }

        public ProFeature GetLeader()
        {
            // A new empty feature supplies the handle that native code writes the leader into.
            var feature = new ProFeature();
            ApiLeaderGet(Handle, feature.Handle);
            return feature;
        }

        public ProFeature GetHeader()
        {
            var feature = new ProFeature();
            ApiHeaderGet(Handle, feature.Handle);
            return feature;
        }

        /// <summary>
        /// Static because native code calls it as a plain delegate; it adds each member to the
        /// current inspector.
        /// </summary>
        static private void DefaultVisitAction(IntPtr ownerSolid, int type, int id)
        {
            inspector.AddVisitedFeature(ownerSolid, (ProType)type, id);
        }

        private void AddVisitedFeature(IntPtr owner, ProType type, int id)
        {
            var item = new ProFeature(owner, type, id);
            featureItems.Add(item);
        }

        private void VisitMembers()
        {
            FeatureVisitCallbackInternal callback = DefaultVisitAction;
            ApiMemberVisit(Handle, callback);
        }

        #endregion
        #region PInvoke
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProPatternWrapper_Alloc", CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr ApiAlloc();

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProPatternWrapper_Free", CallingConvention = CallingConvention.Cdecl)]
        static extern void ApiFree(IntPtr handle);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProPatternWrapper_MemberVisit", CallingConvention = CallingConvention.Cdecl)]
        static extern void ApiMemberVisit(IntPtr handle, FeatureVisitCallbackInternal callback);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProPatternWrapper_LeaderGet", CallingConvention = CallingConvention.Cdecl)]
        static extern void ApiLeaderGet(IntPtr handle, IntPtr leader);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProPatternWrapper_HeaderGet", CallingConvention = CallingConvention.Cdecl)]
        static extern void ApiHeaderGet(IntPtr handle, IntPtr header);

        #endregion
    }
}
