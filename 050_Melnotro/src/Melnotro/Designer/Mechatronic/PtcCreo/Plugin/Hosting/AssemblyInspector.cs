/*
 * Collects the feature items of one Creo model by calling a native visitor in the host library and
 * handing it a callback. The native callback is static, so GetFeatures first stores this instance
 * in a static field, which the callback uses to reach the instance and append to its list. Items
 * whose reported type is not PRO_FEATURE are dropped. The same list instance is cleared and
 * returned on every call.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using CreoApp;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting
{
    public class AssemblyInspector
    {
        /// <summary>
        /// Model whose native handle is given to the visitor.
        /// </summary>
        private CreoApp.CreoHost.ProModel solid;

        /// <summary>
        /// Signature the native visitor calls once per visited item, with the owning model handle,
        /// the item type code and the item id.
        /// </summary>
        private delegate void FeatureVisitCallbackInternal(IntPtr ownerModel, int type, int id);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProSolidWrapper_VisitFeatures", CharSet = System.Runtime.InteropServices.CharSet.Unicode, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
        private static extern void ApiVisitFeatures(IntPtr solid, FeatureVisitCallbackInternal callbackDelegate);

        /// <summary>
        /// Reused between calls and returned as is, so a later GetFeatures call clears the sequence
        /// an earlier caller received.
        /// </summary>
        private List<CreoApp.CreoHost.ProFeature> features = new List<CreoApp.CreoHost.ProFeature>();

        public AssemblyInspector(CreoApp.CreoHost.ProModel model)
        {
            solid = model;
        }

        public IEnumerable<CreoApp.CreoHost.ProFeature> GetFeatures()
        {
            // Must be set before visiting, because the static callback reads this field to find
            // the list to fill.
            inspector = this;
            features.Clear();
            VisitFeatures(solid);
            return features;
        }

        private static AssemblyInspector? inspector;

        /// <summary>
        /// Casts the raw type code to ProType and forwards the item to the current inspector.
        /// </summary>
        private static void DefaultVisitAction(IntPtr ownerSolid, int type, int id)
        {
            inspector.AddFisitedFeature(ownerSolid, (CreoApp.CreoHost.ProType)type, id);
        }

        private static void VisitFeatures(CreoApp.CreoHost.ProModel solid)
        {
            var visitCallback = new FeatureVisitCallbackInternal(DefaultVisitAction);
            ApiVisitFeatures(solid.Handle, visitCallback);
        }

        private void AddFisitedFeature(IntPtr ownerSolid, CreoApp.CreoHost.ProType type, int id)
        {
            // Only feature items are kept; any other item type the visitor reports is ignored.
            if (type == CreoApp.CreoHost.ProType.PRO_FEATURE)
            {
                features.Add(new CreoApp.CreoHost.ProFeature(ownerSolid, type, id));
            }
        }
    }
}
