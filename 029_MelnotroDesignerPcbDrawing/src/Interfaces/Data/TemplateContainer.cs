using Melnotro.Controls.Wpf;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data
{
	/// <summary>
	/// Wrapper over template information to make NullObject pattern
	/// and possibility to add [Default] in combobox
	/// </summary>
	public class TemplateContainer : ITemplateLocationContainer
	{
		/// <summary>
		/// Caption of the item when no template name is set
		/// </summary>
		public const string NoTemplate = "[Default]";

		internal string FileName { get; set; }
		internal string TemplateName { get; set; }
		internal string LocationName { get; set; }
		public TemplateLocation Location { get; set; }
		public bool IsDefault { get; set; }
		public DrawingDocumentKind Kind { get; set; }

		/// <summary>
		/// The parameterless constructor builds the default entry; the full constructor leaves
		/// IsDefault false.
		/// </summary>
		public TemplateContainer()
		{
			IsDefault = true;
		}

		public TemplateContainer(string templateName, string fileName, string locationName, TemplateLocation location, DrawingDocumentKind kind)
		{
			TemplateName = templateName;
			FileName = fileName;
			LocationName = locationName;
			Location = location;
			Kind = kind;
		}

		public override string ToString()
		{
			// An entry with no template name shows the default caption.
			return TemplateName ?? NoTemplate;
		}
	}
}
