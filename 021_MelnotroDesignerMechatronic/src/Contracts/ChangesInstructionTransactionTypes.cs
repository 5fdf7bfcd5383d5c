/*
 * Holds the single string key for the change transaction type.
 */
namespace Melnotro.Designer.Mechatronic.Contracts
{
    public class ChangesInstructionTransactionTypes
    {
        public const string Change = "IDX_TRANSACTION_TYPE_CHANGE";
    }
}
