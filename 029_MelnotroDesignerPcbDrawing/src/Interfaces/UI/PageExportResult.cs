/*
 * Immutable pairing of a file name with a page id, both set only through the constructor.
 */
namespace Melnotro.Designer.PcbDrawing.Interfaces.UI {
	public class PageExportResult {
		public PageExportResult(string fileName, string pageId) {
			FileName = fileName;
			PageId = pageId;
		}

		public string FileName { get; }
		public string PageId { get; }
	}
}
