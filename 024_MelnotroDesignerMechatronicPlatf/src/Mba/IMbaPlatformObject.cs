/*
 * Pairs an Mba part data model with the DXP document it belongs to, both settable by implementers.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design.Board;

namespace Melnotro.Designer.Mechatronic.Platform.Mba
{
    internal interface IMbaPlatformObject
    {
        EDP.IMBA_SDK_PartDataModel PlatformDataModel { get; set; }
        DXP.IDXPDocument DxpDocument { get; set; }
    }
}
