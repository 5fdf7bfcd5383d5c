/*
 * Chooses which kind of dynamic part data to request, numbered 0 to 4.
 */
namespace SCH
{
public enum TDynamicDataParameter
{
ddpPricing = 0,
ddpAttributes = 1,
ddpDatasheets = 2,
ddpAliases = 3,
ddpPartsWithoutSuppliers = 4,
}
}
