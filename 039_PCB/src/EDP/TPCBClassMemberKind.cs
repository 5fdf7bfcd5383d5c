/*
 * Ten class member kinds, numbered 0 to 9 in order; Net is 0, so it is the default value.
 */
namespace EDP
{
  public enum TPCBClassMemberKind
  {
    eClassMemberKind_Net,
    eClassMemberKind_Component,
    eClassMemberKind_FromTo,
    eClassMemberKind_Pad,
    eClassMemberKind_Layer,
    eClassMemberKind_DesignChannel,
    eClassMemberKind_DifferentialPair,
    eClassMemberKind_Polygon,
    eClassMemberKind_SplitPlane,
    eClassMemberKind_ObjectClass
  }
}
