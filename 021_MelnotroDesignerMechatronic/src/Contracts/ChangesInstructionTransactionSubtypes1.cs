/*
 * Constant string keys naming the modify, add and delete kinds of a change transaction.
 */
namespace Melnotro.Designer.Mechatronic.Contracts
{
    public class ChangesInstructionTransactionSubtypes1
    {
        public const string Modify = "IDX_TRANSACTION_TYPE_MODIFY";
        public const string Add = "IDX_TRANSACTION_TYPE_ADD";
        public const string Delete = "IDX_TRANSACTION_TYPE_DELETE";
    }
}
