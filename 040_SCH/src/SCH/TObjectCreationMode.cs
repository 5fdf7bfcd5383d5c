/*
 * Sets how objects are created: default (0) or global copy (1).
 */
namespace SCH
{
public enum TObjectCreationMode
{
eCreate_Default = 0,
eCreate_GlobalCopy = 1,
}
}
