/*
 * Read-only 3D vector: three float components come through separate getters, no setter is
 * declared, and the DispIds skip every other number.
 */
namespace EDP;

[global::System.Runtime.InteropServices.InterfaceType(global::System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
[global::System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
public interface IMBA_SDK_Vec3
{
    [global::System.Runtime.InteropServices.DispId(520595)]
    float Getx();

    [global::System.Runtime.InteropServices.DispId(520597)]
    float Gety();

    [global::System.Runtime.InteropServices.DispId(520599)]
    float Getz();
}
