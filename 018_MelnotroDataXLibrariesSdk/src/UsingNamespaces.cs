// Namespace named by the usings of XLibEntityExportAdapter, XLibEnumerableExportAdapter and
// XLibObjExportDispAdapterBase; none of the types they use comes from it, and no part declares it.
namespace Melnotro.Data.XLibraries.DataTypes
{
}
