/*
 * Kinds of change to an item: removal, addition or modification.
 */
namespace Melnotro.Designer.Mechatronic.Plugin.DataModel
{
    public enum ChangeType
    {
        Remove,
        Add,
        Modify
    }
}
