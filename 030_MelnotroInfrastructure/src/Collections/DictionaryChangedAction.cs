/*
 * Names the four kinds of change a dictionary can report.
 */
namespace Melnotro.Infrastructure.Collections
{
  public enum DictionaryChangedAction
  {
    ItemAdded,
    ItemRemoved,
    ItemReplaced,
    Reset
  }
}
