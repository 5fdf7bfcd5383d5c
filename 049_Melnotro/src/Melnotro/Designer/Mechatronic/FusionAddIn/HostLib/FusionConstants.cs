namespace Melnotro.Designer.Mechatronic.FusionAddIn.HostLib
{
  /// <summary>
  /// Command ids: the add-in's own ribbon commands (registered through FusionApplication.AddCommand and reported back by
  /// OnStartCommand), and the host commands whose start the add-in follows (commit of a command, leaving a sketch).
  /// </summary>
  public static class FusionConstants
  {
    public const string ImportPCBCmdId = "MelnotroImportPCBCmdId";
    public const string HoleCmdId = "MelnotroHoleCmdId";
    public const string CutOutCmdId = "MelnotroCutOutCmdId";
    public const string AreaCmdId = "MelnotroAreaCmdId";
    public const string RoomCmdId = "MelnotroRoomCmdId";
    public const string EnclosureCmdId = "MelnotroEnclosureCmdId";
    public const string CopperCmdId = "MelnotroCopperCmdId";
    public const string CoDesignerCmdId = "MelnotroCoDesignerCmdId";

    public const string CommitCommand = "CommitCommand";
    public const string SketchStop = "SketchStop";
  }
}
