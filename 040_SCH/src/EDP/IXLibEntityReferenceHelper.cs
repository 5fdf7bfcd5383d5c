/*
 * Returns the referenced entity narrowed to IXLibEntity, or null on a type mismatch.
 */
namespace EDP;

public static class IXLibEntityReferenceHelper
{
    public static IXLibEntity GetState_Entity(this IXLibEntityReference xlibentityreferenceIntf)
    {
        return xlibentityreferenceIntf.Internal_GetState_Entity() as IXLibEntity;
    }
}
