/*
 * Gives the source a part provider comes from, where unknown is 0.
 */
namespace SCH
{
public enum TPartProviderSourceType
{
eUnknown = 0,
ePartCatalog = 1,
eMelnotro = 2,
}
}
