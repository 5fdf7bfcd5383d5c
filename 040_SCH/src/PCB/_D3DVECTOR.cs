/*
 * Holds three float components, X, Y and Z, behind I_D3DVECTOR, following the same
 * record-plus-wrapper pattern as CoordPoint3D but with float instead of int values.
 */
using System.Runtime.InteropServices;

namespace PCB;

[ClassInterface(ClassInterfaceType.None)]
public class _D3DVECTOR : I_D3DVECTOR
{
    private S_D3DVECTOR data;

    public _D3DVECTOR()
    {
    }

    public _D3DVECTOR(S_D3DVECTOR argVal)
    {
        data = argVal;
    }

    /// <summary>
    /// A null source leaves all three components at their default; otherwise each is copied through
    /// its getter.
    /// </summary>
    public _D3DVECTOR(I_D3DVECTOR argVal)
    {
        if (argVal is null)
        {
            return;
        }

        data.X = argVal.GetX();
        data.Y = argVal.GetY();
        data.Z = argVal.GetZ();
    }

    public S_D3DVECTOR Data
    {
        get => data;
        set => data = value;
    }

    public float X
    {
        get => data.X;
        set => data.X = value;
    }

    public float Y
    {
        get => data.Y;
        set => data.Y = value;
    }

    public float Z
    {
        get => data.Z;
        set => data.Z = value;
    }
    
    public float GetX()
    {
        return data.X;
    }
    
    public float GetY()
    {
        return data.Y;
    }
    
    public float GetZ()
    {
        return data.Z;
    }
}
