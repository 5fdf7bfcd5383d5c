/*
 * Twenty-eight layer partitions take implicit values 0 through 27, starting with eV7_NoLayer at
 * zero. Values follow declaration order, so adding or reordering members changes the number behind
 * every later member and breaks any stored or cast integers.
 */
namespace PCB
{
	public enum TLayerPartition
	{
		 eV7_NoLayer,
		 eV7_TopLayer,
		 eMidLayers,
		 eV7_BottomLayer,
		 eInternalPlaneLayers,
		 eMechanicalLayers,
		 eV7_TopOverlay,
		 eV7_BottomOverlay,
		 eV7_TopPaste,
		 eV7_BottomPaste,
		 eV7_TopSolder,
		 eV7_BottomSolder,
		 eV7_DrillGuide,
		 eV7_KeepOutLayer,
		 eV7_DrillDrawing,
		 eV7_MultiLayer,
		 eV7_ConnectLayer,
		 eV7_BackGroundLayer,
		 eV7_DRCErrorLayer,
		 eV7_HighlightLayer,
		 eV7_GridColor1,
		 eV7_GridColor10,
		 eV7_PadHoleLayer,
		 eV7_ViaHoleLayer,
		 eV7_TopPadMasterPlot,
		 eV7_BottomPadMasterPlot,
		 eV7_DRCDetailLayer,
		 eMidDielectricLayers
	}
}
