/*
 * Extends IAttributableObject with methods returning FusionAttribute lists, one overload taking a
 * group name.
 */
namespace Melnotro.Designer.Mechatronic.FusionAddIn.HostLib
{
    using System.Collections.Generic;

    public interface IFusionAttributableObject: IAttributableObject
    {
        IList<FusionAttribute> GetAttributes();
        IList<FusionAttribute> GetAttributes(string groupName);
    }
}
