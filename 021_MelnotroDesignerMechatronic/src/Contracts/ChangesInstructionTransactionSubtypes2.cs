/*
 * String keys for the object kinds a change targets: component or hole.
 */
namespace Melnotro.Designer.Mechatronic.Contracts
{
    public class ChangesInstructionTransactionSubtypes2
    {
        public const string Component = "IDX_OBJECT_COMPONENT";
        public const string Hole = "IDX_OBJECT_HOLE";
    }
}
