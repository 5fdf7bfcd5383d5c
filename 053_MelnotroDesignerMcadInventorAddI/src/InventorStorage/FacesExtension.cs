/*
 * Flattens the edges of every face into one lazy sequence and tests it against a list of edges; an
 * edge shared by two faces comes out once per face.
 */
using System.Collections.Generic;
using System.Linq;
using Inventor;

namespace Melnotro.Designer.Mcad.InventorAddIn.InventorStorage
{
    public static class FacesExtension
    {
        public static IEnumerable<Edge> GetEdges(this Inventor.Faces faces)
        {
            foreach (Face face in faces)
            {
                foreach (Edge edge in face.Edges)
                {
                    yield return edge;
                }
            }
        }

        public static bool HasEdges(this Inventor.Faces faces, List<Edge> edges)
        {
            return faces.GetEdges().Any(e => edges.Contains(e));
        }
    }
}
