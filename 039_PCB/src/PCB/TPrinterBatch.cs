/*
 * Two printer batch modes: ePlotPerSheet is 0 and ePanelize is 1.
 */
namespace PCB
{
	public enum TPrinterBatch
	{
		 ePlotPerSheet,
		 ePanelize
	}
}
