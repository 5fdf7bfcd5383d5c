/*
 * Reads and writes the dielectric properties of a physical stack layer: material name, type code,
 * constant, height, loss tangent and a stiffener flag. Each property has a getter and a setter.
 * The type is passed as a raw int that has no enum in this interface. The constant and loss
 * tangent are doubles, while the height is an int.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_DielectricLayer : IPCB_PhysicalLayer, IPCB_LayerObject
    {
        [DispId(508430)]
        string GetState_DielectricMaterial();
        /// <summary>
        /// The type getter and setter are hidden from completion but can still be called, and any
        /// int reaches the host unchecked.
        /// </summary>
        [DispId(508431)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetState_DielectricType();
        [DispId(508432)]
        double GetState_DielectricConstant();
        [DispId(508433)]
        int GetState_DielectricHeight();
        [DispId(508434)]
        void SetState_DielectricMaterial(string argValue);
        [DispId(508435)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_DielectricType(int argValue);
        [DispId(508436)]
        void SetState_DielectricConstant(double argValue);
        [DispId(508437)]
        void SetState_DielectricHeight(int argValue);
        [DispId(523013)]
        double GetState_DielectricLossTangent();
        [DispId(523014)]
        void SetState_DielectricLossTangent(double argValue);
        /// <summary>
        /// The stiffener setter's DispId comes one before its getter's. Dispatch goes by number, so
        /// this order carries no meaning.
        /// </summary>
        [DispId(524058)]
        void SetState_IsStiffener(bool argValue);
        [DispId(524059)]
        bool GetState_IsStiffener();
    }
}
