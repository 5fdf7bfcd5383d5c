using System.ComponentModel;
using System.Runtime.InteropServices;

namespace PCB {
    /// <summary>
    /// Rule that keeps the routed lengths of a group of nets within a tolerance of each other.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_MatchedNetLengthsConstraint : IPCB_Rule, IPCB_Primitive {
      // The fundamental criterion in this rule is the actual length. However sometimes it can
      // be necessary to specify certain elements and gaps in the actual length.
      // The example is when tuning an electrical net to a certain length, and that the tuning elements
      // should not be attached to the ends of a net.

      [DispId(506608)]
      int GetState_Amplitude();
      /// <summary>
      /// Amplitude and gap set the shape of the tuning pattern added to lengthen a net.
      /// </summary>
      [DispId(506609)]
      int GetState_Gap();
      /// <summary>
      /// The style is an int code and is hidden, so change it only through values the tool defines.
      /// </summary>
      [DispId(506610), EditorBrowsable(EditorBrowsableState.Never)]
      int Internal_GetState_Style();
      /// <summary>
      /// Tolerance is the allowed length mismatch, in coordinate units.
      /// </summary>
      [DispId(506611)]
      int GetState_Tolerance();
      [DispId(506612)]
      void SetState_Amplitude(int argValue);
      [DispId(506613)]
      void SetState_Gap(int argValue);
      [DispId(506614), EditorBrowsable(EditorBrowsableState.Never)]
      void SetState_Style(int argValue);
      [DispId(506615)]
      void SetState_Tolerance(int argValue);
      /// <summary>
      /// Applies the rule to a from-to path; the result is an untyped object.
      /// </summary>
      [DispId(506616), EditorBrowsable(EditorBrowsableState.Never)]
      object Internal_MatchLengthForFromTo(object argP1, object argP2);
      /// <summary>
      /// Applies the rule to a whole net between the two given points.
      /// </summary>
      [DispId(506617), EditorBrowsable(EditorBrowsableState.Never)]
      object Internal_MatchLengthForNet(object argP1, object argP2);

      // These options are relevant for Pad to Pad rules.
      // If True, a pad to pad rule will apply to all primitives of similar class, found in the diffpair(s) that
      // the pads belong to. If False, the rule will apply individually, one rule per net.
      [DispId(510273)]
      bool Get_CheckNetsInDiffPair();
      // If True, a pad to pad rule will apply only when both pads belong to different diffpairs.
      [DispId(510274)]
      bool Get_CheckDiffPairVsDiffPair();
      // If True, a pad to pad rule will apply mixed classes of primitives, otherwise
      // this rule will apply only when primitives of the same class are found to the _same side_ of a
      // reference point. Electrical classes include : tracks, arcs, vias, and planes.
      [DispId(510275)]
      bool Get_CheckOtherElectricalObjects();
      /// <summary>
      /// Setters mirror the pad to pad getters above and keep the same True and False meaning.
      /// </summary>
      [DispId(510276)]
      void Set_CheckNetsInDiffPair(bool argValue);
      [DispId(510277)]
      void Set_CheckDiffPairVsDiffPair(bool argValue);
      [DispId(510278)]
      void Set_CheckOtherElectricalObjects(bool argValue);
    }
}
