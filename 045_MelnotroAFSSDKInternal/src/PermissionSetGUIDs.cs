/*
 * Maps three names to fixed permission set GUID strings, held as compile-time constants.
 */
namespace Melnotro.AFSSDK.Internal;

public static class PermissionSetGUIDs
{
    public const string SiliconExpert = "3F2C0075-B459-4CDC-B518-76F1F5D58C30";
    public const string Z2Data = "49C95238-0159-47FA-A4E6-531A470BF8C8";
    public const string BomOnly = "2A8FFE92-D941-44E2-95F3-27EB849E63CA";
}
