/*
 * Tells whether high-level code is imported or exported, where 0 means unknown.
 */
namespace SCH
{
public enum THighLevelCodeScope
{
eHighLevelCodeScope_Unknown = 0,
eHighLevelCodeScope_Import = 1,
eHighLevelCodeScope_Export = 2,
}
}
