/*
 * Gives a board 3D model exporter typed parameters. Export options are enums here but reach the
 * exporter as ints, and board, project and document arguments are passed as plain objects. Results
 * come back through as casts, so a call returns null when the exporter gives back an unexpected
 * type. The copper layer is the only option held as a V7_LayerBase rather than an enum.
 */
using EDP;

namespace PCB;

public static class IPCB_Board3DModelExporterHelper {
	/// <summary>
	/// The format enum becomes an int, and the board and project are passed as objects as given,
	/// null included.
	/// </summary>
	public static void ExportBoard3DModel(this IPCB_Board3DModelExporter pcb_board3dmodelexporterIntf, string argFileName, TBoard3DModelExportFormat argFormat, IPCB_Board? argBoard, IProject? argProject) {
		int i = (int)argFormat;
		object j = argBoard;
		object q = argProject;
		pcb_board3dmodelexporterIntf.ExportBoard3DModel(argFileName,i,j,q);
	}

	public static TBoard3DModelExportComponentOptions GetState_ExportComponentOptions(this IPCB_Board3DModelExporter pcb_board3dmodelexporterIntf) {
		// The cast checks nothing: an int with no named member comes back as an unnamed enum value
		// instead of failing. The other getters below behave the same way.
		return (TBoard3DModelExportComponentOptions)pcb_board3dmodelexporterIntf.Internal_GetState_ExportComponentOptions();
	}

	public static void SetState_ExportComponentOptions(this IPCB_Board3DModelExporter pcb_board3dmodelexporterIntf, TBoard3DModelExportComponentOptions argValue) {
		// The enum is turned into an int so that the call binds to the exporter's own setter
		// rather than back to this extension.
		int i = (int)argValue;
		pcb_board3dmodelexporterIntf.SetState_ExportComponentOptions(i);
	}

	public static TBoard3DModelExportModelsOptions GetState_ExportModelsOption(this IPCB_Board3DModelExporter pcb_board3dmodelexporterIntf) {
		return (TBoard3DModelExportModelsOptions)pcb_board3dmodelexporterIntf.Internal_GetState_ExportModelsOption();
	}

	public static void SetState_ExportModelsOption(this IPCB_Board3DModelExporter pcb_board3dmodelexporterIntf, TBoard3DModelExportModelsOptions argValue) {
		int i = (int)argValue;
		pcb_board3dmodelexporterIntf.SetState_ExportModelsOption(i);
	}

	public static TBoard3DModelExportHolesOptions GetState_ExportHolesOption(this IPCB_Board3DModelExporter pcb_board3dmodelexporterIntf) {
		return (TBoard3DModelExportHolesOptions)pcb_board3dmodelexporterIntf.Internal_GetState_ExportHolesOption();
	}

	public static void SetState_ExportHolesOption(this IPCB_Board3DModelExporter pcb_board3dmodelexporterIntf, TBoard3DModelExportHolesOptions argValue) {
		int i = (int)argValue;
		pcb_board3dmodelexporterIntf.SetState_ExportHolesOption(i);
	}

	public static TBoard3DModelExportCopperOptions GetState_ExportCopperOption(this IPCB_Board3DModelExporter pcb_board3dmodelexporterIntf) {
		return (TBoard3DModelExportCopperOptions)pcb_board3dmodelexporterIntf.Internal_GetState_ExportCopperOption();
	}

	public static void SetState_ExportCopperOption(this IPCB_Board3DModelExporter pcb_board3dmodelexporterIntf, TBoard3DModelExportCopperOptions argValue) {
		int i = (int)argValue;
		pcb_board3dmodelexporterIntf.SetState_ExportCopperOption(i);
	}

	public static V7_LayerBase GetState_ExportCopperLayer(this IPCB_Board3DModelExporter pcb_board3dmodelexporterIntf) {
		// Builds a new V7_LayerBase on every call. If the exporter's result is not an IV7_Layer,
		// the as cast hands null to the constructor.
		return new V7_LayerBase(pcb_board3dmodelexporterIntf.Internal_GetState_ExportCopperLayer() as IV7_Layer);
	}

	public static void SetState_ExportCopperLayer(this IPCB_Board3DModelExporter pcb_board3dmodelexporterIntf, V7_LayerBase argValue) {
		IV7_Layer i = argValue;
		pcb_board3dmodelexporterIntf.SetState_ExportCopperLayer(i);
	}

	public static TBoard3DModelExportComponentSuffix GetState_ComponentSuffixType(this IPCB_Board3DModelExporter pcb_board3dmodelexporterIntf) {
		return (TBoard3DModelExportComponentSuffix)pcb_board3dmodelexporterIntf.Internal_GetState_ComponentSuffixType();
	}

	public static void SetState_ComponentSuffixType(this IPCB_Board3DModelExporter pcb_board3dmodelexporterIntf, TBoard3DModelExportComponentSuffix argValue) {
		int i = (int)argValue;
		pcb_board3dmodelexporterIntf.SetState_ComponentSuffixType(i);
	}

	/// <summary>
	/// Takes an IOCCDocument in place of a file name and format. The document, board and project
	/// are all passed as objects.
	/// </summary>
	public static void ExportBoard3DModelToOCCDoc(this IPCB_Board3DModelExporter pcb_board3dmodelexporterIntf, IOCCDocument? argOccDoc, IPCB_Board? argBoard, IProject? argProject) {
		object i = argOccDoc;
		object j = argBoard;
		object q = argProject;
		pcb_board3dmodelexporterIntf.ExportBoard3DModelToOCCDoc(i,j,q);
	}

	/// <summary>
	/// argOptions and argMaxVertexPerBody go across unchanged as plain ints. The list is null if
	/// the exporter returns anything other than an IPCB_CopperBodyList.
	/// </summary>
	public static IPCB_CopperBodyList? GetCopperBodyList(this IPCB_Board3DModelExporter pcb_board3dmodelexporterIntf, IPCB_Board? argBoard, int argOptions, int argMaxVertexPerBody) {
		object i = argBoard;
		return pcb_board3dmodelexporterIntf.Internal_GetCopperBodyList(i,argOptions,argMaxVertexPerBody) as IPCB_CopperBodyList;
	}

	/// <summary>
	/// Takes the same board and options as GetCopperBodyList, but no vertex limit.
	/// </summary>
	public static IPCB_CopperBodyList? GetCopperBodyList2(this IPCB_Board3DModelExporter pcb_board3dmodelexporterIntf, IPCB_Board? argBoard, int argOptions) {
		object i = argBoard;
		return pcb_board3dmodelexporterIntf.Internal_GetCopperBodyList2(i,argOptions) as IPCB_CopperBodyList;
	}
}
