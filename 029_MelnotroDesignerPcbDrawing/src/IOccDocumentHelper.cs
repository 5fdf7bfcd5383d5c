/*
 * Wraps IOCCDocument's out-parameter calls as extension methods that return values directly. Label
 * enumeration copies the native string list into a managed list, and the shape lookups return
 * whatever shape the document writes back.
 */
using System.Collections.Generic;
using PCB;

namespace Melnotro.Designer.PcbDrawing
{
    public static class IOccDocumentHelper
    {
        public static IEnumerable<string> GetTopLevelShapeLabels(this IOCCDocument occDocument)
        {
            List<string> result = new List<string>();
            IPCB3D_StringList stringList = null;
            // A null string list leaves the result empty rather than failing, so callers always
            // get a list they can enumerate.
            occDocument.GetTopLevelShapeLabels(out stringList);
            if (stringList != null)
            {
                uint labelCount;
                stringList.GetCount(out labelCount);
                for (uint i = 0; i < labelCount; i++)
                {
                    string text;
                    stringList.GetAt(i, out text);
                    // Null entries are skipped, so the returned count can be smaller than
                    // labelCount.
                    if ((text != null))
                    {
                        result.Add(text);
                    }
                }
            }
            return result;
        }

        public static string GetLabelName(this IOCCDocument occDocument, string label)
        {
            string name = null;
            occDocument.GetLabelName(label, out name);
            // A missing name becomes the empty string, so callers never receive null.
            if (name == null)
            {
                name = "";
            }
            return name;
        }

        public static IPCB3D_Shape GetShape(this IOCCDocument occDocument)
        {
            IPCB3D_Shape shape = null;
            occDocument.GetShape(out shape);
            return shape;
        }

        public static IPCB3D_Shape GetShapeByLabelName(this IOCCDocument occDocument, string labelName)
        {
            IPCB3D_Shape shape = null;
            occDocument.GetShapeByLabelName(labelName, out shape);
            return shape;
        }
    }
}
