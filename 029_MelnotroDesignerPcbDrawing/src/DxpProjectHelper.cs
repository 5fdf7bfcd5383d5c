/*
 * Classifies a project by the ending of its project file name. Harness is checked before
 * multi-board, and any other name is treated as a regular drawing document.
 */
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing
{
    public static class DxpProjectHelper
    {
        public static bool IsHarnessProject(this DXP.IDXPProject project)
        {
            // The suffix match ignores case and includes no dot, so any name ending in PrjHar
            // matches. A null file name gives false.
            return project.DM_ProjectFileName()?.EndsWith("PrjHar", System.StringComparison.OrdinalIgnoreCase) ?? false;
        }

        public static bool IsMultiBoardProject(this DXP.IDXPProject project)
        {
            return project.DM_ProjectFileName()?.EndsWith("PrjMbd", System.StringComparison.OrdinalIgnoreCase) ?? false;
        }

        public static DrawingDocumentKind GetDrawingDocumentKind(this DXP.IDXPProject project)
        {
            if (project.IsHarnessProject())
            {
                return DrawingDocumentKind.HarnessDocument;
            }
            if (project.IsMultiBoardProject())
            {
                return DrawingDocumentKind.MultiBoardDocument;
            }
            return DrawingDocumentKind.RegularDocument;
        }
    }
}
