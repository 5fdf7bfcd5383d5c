using System;
using System.Runtime.InteropServices;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting;

namespace CreoApp.CreoHost
{
    /// <summary>
    /// A part model. New parts are copied from the configured part template, or created empty by the
    /// host with the default datum planes.
    /// </summary>
    public class ProPart : ProSolid
    {
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr ProSolidWrapper_MdlnameCreate(string name, int modelType);

        public ProPart(IntPtr handle) : base(handle)
        {
        }

        /// <summary>The board outline part is marked by its MelnotroMCAD_BorderOutline model property.</summary>
        public bool IsOutline => DocumentProperties.GetModelStringProperty(this, Naming.BorderOutline) == Naming.TrueValue;

        /// <summary>
        /// Creates a part of this name. A part of the name already in session is erased first when
        /// eraseExisting is set. With useTemplate the part is copied from the part template (like
        /// ProAssembly.CreateNew); otherwise, or when no template can be copied, an empty part is created,
        /// with the default datum planes unless empty is set. Null when the part cannot be made.
        /// </summary>
        public static ProPart CreateNew(string name, bool useTemplate = true, bool eraseExisting = true, bool empty = false)
        {
            if (eraseExisting)
            {
                ProModel model = ProModel.RetrieveByName(name, ProModel.MdlType.PRO_PART);
                if (model != null)
                {
                    model.EraseModel();
                    model.DeleteModel();
                }
            }

            if (useTemplate)
            {
                string template = CreoApplication.TemplateSolidPart;
                if (!string.IsNullOrEmpty(template) && ProModel.ModelFileCopy(ProModel.MdlType.PRO_PART, template, name))
                {
                    return ProModel.RetrieveByName(name, ProModel.MdlType.PRO_PART)?.AsPart();
                }
            }

            // 2 is the part model type code of the native create call.
            IntPtr handle = ProSolidWrapper_MdlnameCreate(name, (int)ProModel.MdlType.PRO_PART);
            if (handle == IntPtr.Zero)
                return null;
            var part = new ProPart(handle);
            if (!empty && !DatumPlaneFeatures.CreateDefaultDatumPlanes(part, false, false))
                return null;
            return part;
        }
    }
}
