/*
 * Gives IBSDLObject a typed GetEntity that narrows the result of Internal_GetEntity to IBSDLEntity
 * with an as cast, giving null on a type mismatch.
 */
namespace SCH
{
  public static class IBSDLObjectHelper
  {
    public static IBSDLEntity GetEntity(this IBSDLObject bsdlobjectIntf)
    {
      IBSDLEntity _GetEntity;
    #pragma warning disable CS8602 // Dereference of a possibly null reference.
      _GetEntity = bsdlobjectIntf.Internal_GetEntity() as IBSDLEntity;
    #pragma warning restore CS8602 // Dereference of a possibly null reference.
      return _GetEntity;
    }
  } // of IBSDLObjectHelper

} // of namespace SCH
