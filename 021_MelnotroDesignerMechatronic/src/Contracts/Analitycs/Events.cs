/*
 * Holds analytics event ids as string constants. Every value starts with the Scope string and a
 * dot, so matching on that prefix selects them all. Most ids then name the CAD side (MCAD or
 * ECAD), the direction (Pull or Push) or Command, and the feature, so related ids come in matching
 * groups.
 */
namespace Melnotro.Designer.Mechatronic.Contracts.Analitycs
{
  public static class Events
  {
      /// <summary>
    /// For selecting all needed Codesigner events. 
    /// </summary>
    public const string Scope = "CoDesigner";

    /// <summary>
    /// Push and Pull carry no side segment. They are the general ids; the ids below mostly add MCAD
    /// or ECAD after the scope.
    /// </summary>
    public const string Push = "CoDesigner.Push";

    public const string Pull = "CoDesigner.Pull";

    /// <summary>
    /// The name says ChangeRevision but the value says ChangedRevision; only the value is what gets
    /// tracked.
    /// </summary>
    public const string ChangeRevision = "CoDesigner.MCAD.ChangedRevision";

    /// <summary>
    /// Like Push and Pull, this id has no side segment, so MCAD and ECAD share it.
    /// </summary>
    public const string PullComponentPlacement = "CoDesigner.Pull.ComponentPlacement";

    /// <summary>
    /// RigidFlex, Multiboard and Harness each come as four ids: MCAD and ECAD, each with Pull and
    /// Push.
    /// </summary>
    public const string MCADPullRigidFlex = "CoDesigner.MCAD.Pull.RigidFlex";

    public const string MCADPushRigidFlex = "CoDesigner.MCAD.Push.RigidFlex";

    public const string ECADPullRigidFlex = "CoDesigner.ECAD.Pull.RigidFlex";

    public const string ECADPushRigidFlex = "CoDesigner.ECAD.Push.RigidFlex";

    /// <summary>
    /// Command ids put "Command" where other ids put Pull or Push.
    /// </summary>
    public const string MCADCommandHole = "CoDesigner.MCAD.Command.Hole";

    public const string MCADCommandCutout = "CoDesigner.MCAD.Command.Cutout";

    public const string MCADCommandKeepout = "CoDesigner.MCAD.Command.Keepout";

    public const string MCADCommandRoom = "CoDesigner.MCAD.Command.Room";

    public const string MCADCommandEnclosure = "CoDesigner.MCAD.Command.Enclosure";

    /// <summary>
    /// These ids are MCAD pull only and have no ECAD or push counterpart here.
    /// </summary>
    public const string MCADPullBrokenModel = "CoDesigner.MCAD.Pull.BrokenModel";

    public const string MCADPullCopperEnabled = "CoDesigner.MCAD.Pull.CopperEnabled";

    public const string MCADPullViasEnabled = "CoDesigner.MCAD.Pull.ViasEnabled";

    public const string MCADPushComponentPlaced = "CoDesigner.MCAD.Push.ComponentPlaced";

    public const string ECADPullComponentRecognized = "CoDesigner.ECAD.Pull.ComponentRecognized";

    /// <summary>
    /// This id names no side or direction, only the scope and the action.
    /// </summary>
    public const string AdvancedHistoryExpand = "CoDesigner.AdvancedHistoryExpand";

    // for MCAD we do not have a project for checking multiboard. 
    public const string MCADPullMultiboard = "CoDesigner.MCAD.Pull.Multiboard";

    public const string MCADPushMultiboard = "CoDesigner.MCAD.Push.Multiboard";

    public const string ECADPullMultiboard = "CoDesigner.ECAD.Pull.Multiboard";

    public const string ECADPushMultiboard = "CoDesigner.ECAD.Push.Multiboard";

    public const string MCADPullHarness = "CoDesigner.MCAD.Pull.Harness";

    public const string MCADPushHarness = "CoDesigner.MCAD.Push.Harness";

    public const string ECADPullHarness = "CoDesigner.ECAD.Pull.Harness";

    public const string ECADPushHarness = "CoDesigner.ECAD.Push.Harness";


    /// <summary>
    /// HAR2-3213 - We need to know the number of attempts were users used contex mcad shortcut "open link in Web"
    /// </summary>
    public const string MCADOpenInWeb = "CoDesigner.MCAD.MCADOpenInWeb";
  }
}
