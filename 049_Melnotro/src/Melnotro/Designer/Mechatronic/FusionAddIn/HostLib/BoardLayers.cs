using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mechatronic.FusionAddIn.HostLib
{
  /// <summary>
  /// The ECAD platform's ids of the outer board layers (a BoardLayer's PlatformLayerID), as 021's BoardCopperLayer
  /// names them.
  /// </summary>
  public enum BoardLayers
  {
    TopLayer = BoardCopperLayer.TopLayerId,
    BottomLayer = BoardCopperLayer.BottomLayerId,
    TopOverlay = BoardCopperLayer.TopOverlayLayerId,
    BottomOverlay = BoardCopperLayer.BottomOverlayLayerId,
    TopPaste = 35,
    BottomPaste = 36,
    TopSolder = BoardCopperLayer.TopSolderLayerId,
    BottomSolder = BoardCopperLayer.BottomSolderLayerId
  }
}
