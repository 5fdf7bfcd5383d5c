// Plain stand-in for the PCB design host (PcbHost): what the host tells of a component's package and 3D
// model (the drawing plug-in, 029, groups components into types by them), and freeing a copy's objects.
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using PCB;

namespace PcbHost
{
    public sealed partial class Primitive
    {
        /// <summary>
        /// A hash of the component's footprint as placed at the origin, unturned, on the top side: its
        /// pattern and its objects' kinds and values. Components of one footprint share it wherever they sit.
        /// </summary>
        public string GetState_PackageSpecificHash()
        {
            Primitive copy = Copy();
            if (IsBottom(copy.Layer))
                copy.SetState_Layer((int)TV6_Layer.eV6_TopLayer);
            copy.SetState_Rotation(0);
            copy.SetState_XLocation(0);
            copy.SetState_YLocation(0);
            string text = copy.Get<string>("Pattern") + "\n" + string.Join("\n", copy.Children.Select(child =>
                child.Kind + " " + string.Join(" ", child.State.OrderBy(s => s.Key, StringComparer.Ordinal).Select(s => s.Key + "=" + s.Value)) +
                " " + string.Join(";", child.Points)));
            using (var sha = SHA1.Create())
                return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(text))).Replace("-", "");
        }

        /// <summary>The board file may name a 3D model hash; the stand-in holds no models, so by default there is none.</summary>
        public string GetState_ModelHash() => State.ContainsKey("ModelHash") ? Get<string>("ModelHash") : "";

        /// <summary>The stand-in holds no 3D models: nothing is saved.</summary>
        public bool SaveModelToFile(string fullPath) => false;

        /// <summary>A component copy's objects are dropped with it.</summary>
        public void FreePrimitives() => Children.Clear();
    }
}
