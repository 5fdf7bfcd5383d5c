/*
 * Lists the two answers to a question about the number of components: open settings, or build
 * anyway.
 */
namespace Melnotro.Designer.Mechatronic.Contracts.UI
{
    public enum ComponentsAmountQuestionResult
    {
        OpenSettings,
        BuildAnyway
    }
}
