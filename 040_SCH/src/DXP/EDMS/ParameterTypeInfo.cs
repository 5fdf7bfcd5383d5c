/*
 * Groups a parameter's type, Guid, unit name, extended flag and order as unchecked public fields.
 */
namespace DXP.EDMS
{
    public class ParameterTypeInfo
    {
        public ParamType Type;
        public string Guid;
        public string UnitName;
        public bool IsExtended;
        public int Order;
    }
}
