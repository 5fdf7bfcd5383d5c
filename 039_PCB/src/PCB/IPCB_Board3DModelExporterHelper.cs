/*
 * Extension methods over the exporter interface that give its settings and calls typed signatures.
 * Each getter reads an int or a plain object from the matching Internal_ member and turns it into
 * an enum, a layer wrapper or a copper body list. Each setter or call does the reverse before
 * passing the value on. No state is kept here: every method reads or writes the exporter it is
 * called on.
 */
using ADCore;
using DXP;
using SV;

namespace PCB
{
    public static class IPCB_Board3DModelExporterHelper
    {
        /// <summary>
        /// The format enum is cast to its number, and the board and project are passed as plain
        /// objects. This makes the arguments match the interface's own ExportBoard3DModel, which C#
        /// picks over this extension of the same name, so the export itself happens there.
        /// </summary>
        public static void ExportBoard3DModel(this IPCB_Board3DModelExporter pcb_board3dmodelexporterIntf, string argFileName, TBoard3DModelExportFormat argFormat, IPCB_Board argBoard, EDP.IProject argProject)
        {
            int argumentValue = (int)argFormat;
            object argumentValue1 = argBoard;
            object argumentValue2 = argProject;
            pcb_board3dmodelexporterIntf.ExportBoard3DModel(argFileName, argumentValue, argumentValue1, argumentValue2);
        }

        public static TBoard3DModelExportComponentOptions GetState_ExportComponentOptions(this IPCB_Board3DModelExporter pcb_board3dmodelexporterIntf)
        {
            int enumValue = pcb_board3dmodelexporterIntf.Internal_GetState_ExportComponentOptions();
            // The enum cast does no range check: a number the enum does not define comes back as
            // that raw value rather than as an error.
            return (TBoard3DModelExportComponentOptions)enumValue;
        }

        public static void SetState_ExportComponentOptions(this IPCB_Board3DModelExporter pcb_board3dmodelexporterIntf, TBoard3DModelExportComponentOptions argValue)
        {
            // The int cast makes the argument match the interface's own setter, which C# picks
            // over this extension of the same name.
            int argumentValue = (int)argValue;
            pcb_board3dmodelexporterIntf.SetState_ExportComponentOptions(argumentValue);
        }

        public static TBoard3DModelExportModelsOptions GetState_ExportModelsOption(this IPCB_Board3DModelExporter pcb_board3dmodelexporterIntf)
        {
            int enumValue = pcb_board3dmodelexporterIntf.Internal_GetState_ExportModelsOption();
            return (TBoard3DModelExportModelsOptions)enumValue;
        }

        public static void SetState_ExportModelsOption(this IPCB_Board3DModelExporter pcb_board3dmodelexporterIntf, TBoard3DModelExportModelsOptions argValue)
        {
            int argumentValue = (int)argValue;
            pcb_board3dmodelexporterIntf.SetState_ExportModelsOption(argumentValue);
        }

        public static TBoard3DModelExportHolesOptions GetState_ExportHolesOption(this IPCB_Board3DModelExporter pcb_board3dmodelexporterIntf)
        {
            int enumValue = pcb_board3dmodelexporterIntf.Internal_GetState_ExportHolesOption();
            return (TBoard3DModelExportHolesOptions)enumValue;
        }

        public static void SetState_ExportHolesOption(this IPCB_Board3DModelExporter pcb_board3dmodelexporterIntf, TBoard3DModelExportHolesOptions argValue)
        {
            int argumentValue = (int)argValue;
            pcb_board3dmodelexporterIntf.SetState_ExportHolesOption(argumentValue);
        }

        public static TBoard3DModelExportCopperOptions GetState_ExportCopperOption(this IPCB_Board3DModelExporter pcb_board3dmodelexporterIntf)
        {
            int enumValue = pcb_board3dmodelexporterIntf.Internal_GetState_ExportCopperOption();
            return (TBoard3DModelExportCopperOptions)enumValue;
        }

        public static void SetState_ExportCopperOption(this IPCB_Board3DModelExporter pcb_board3dmodelexporterIntf, TBoard3DModelExportCopperOptions argValue)
        {
            int argumentValue = (int)argValue;
            pcb_board3dmodelexporterIntf.SetState_ExportCopperOption(argumentValue);
        }

        public static V7_LayerBase GetState_ExportCopperLayer(this IPCB_Board3DModelExporter pcb_board3dmodelexporterIntf)
        {
            object activeObject = pcb_board3dmodelexporterIntf.Internal_GetState_ExportCopperLayer();
            // If the returned object is not an SV.IV7_Layer, the as-cast yields null and that null
            // is what reaches the V7_LayerBase constructor; no error is raised at the cast itself.
            return new V7_LayerBase(activeObject as SV.IV7_Layer);
        }

        public static void SetState_ExportCopperLayer(this IPCB_Board3DModelExporter pcb_board3dmodelexporterIntf, V7_LayerBase argValue)
        {
            // Assigning the wrapper to an SV.IV7_Layer variable relies on V7_LayerBase converting
            // implicitly to that interface. The typed local then selects the interface's own
            // setter.
            SV.IV7_Layer argumentValue = argValue;
            pcb_board3dmodelexporterIntf.SetState_ExportCopperLayer(argumentValue);
        }

        public static TBoard3DModelExportComponentSuffix GetState_ComponentSuffixType(this IPCB_Board3DModelExporter pcb_board3dmodelexporterIntf)
        {
            int enumValue = pcb_board3dmodelexporterIntf.Internal_GetState_ComponentSuffixType();
            return (TBoard3DModelExportComponentSuffix)enumValue;
        }

        public static void SetState_ComponentSuffixType(this IPCB_Board3DModelExporter pcb_board3dmodelexporterIntf, TBoard3DModelExportComponentSuffix argValue)
        {
            int argumentValue = (int)argValue;
            pcb_board3dmodelexporterIntf.SetState_ComponentSuffixType(argumentValue);
        }

        /// <summary>
        /// argOptions and argMaxVertexPerBody are forwarded unchanged; only the board is widened to
        /// object.
        /// </summary>
        public static IPCB_CopperBodyList GetCopperBodyList(this IPCB_Board3DModelExporter pcb_board3dmodelexporterIntf, IPCB_Board argBoard, int argOptions, int argMaxVertexPerBody)
        {
            object argumentValue = argBoard;
            object activeObject = pcb_board3dmodelexporterIntf.Internal_GetCopperBodyList(argumentValue, argOptions, argMaxVertexPerBody);
            // The as-cast returns null rather than throwing when the result is not an
            // IPCB_CopperBodyList, so callers should treat null as a possible result.
            return activeObject as IPCB_CopperBodyList;
        }

        /// <summary>
        /// Same path as GetCopperBodyList but without the per-body vertex argument, going through
        /// Internal_GetCopperBodyList2 instead.
        /// </summary>
        public static IPCB_CopperBodyList GetCopperBodyList2(this IPCB_Board3DModelExporter pcb_board3dmodelexporterIntf, IPCB_Board argBoard, int argOptions)
        {
            object argumentValue = argBoard;
            object activeObject = pcb_board3dmodelexporterIntf.Internal_GetCopperBodyList2(argumentValue, argOptions);
            return activeObject as IPCB_CopperBodyList;
        }
    }
}
