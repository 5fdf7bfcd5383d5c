/*
 * Holds the id, type name and change kind of one changed object.
 */
namespace Melnotro.Designer.Mechatronic.Plugin.DataModel;

public class ChangeItemData
{
	public string ObjectId { get; set; }
	public string Type { get; set; }
	public ChangeType ChangeType { get; set; }
}
