/*
 * Declares the late-bound COM surface for reading a board stackup. It covers symmetry, copper
 * roughness, copper resistance, via plating, temperatures and the stackup's stacks, impedance
 * profiles and transmission lines. Both interfaces are InterfaceIsIDispatch, so each call goes
 * through IDispatch by its DispId. Declaration order does not matter, but every DispId must match
 * the server's.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace PCB
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface ILsmSdkStackup
    {
        /// <summary>
        /// EditorBrowsable(Never) only hides the member from IntelliSense; it can still be called.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(523125)]
        int Internal_GetState_Type();

        [DispId(523114)]
        bool GetState_IsSymmetric();

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(523115)]
        int Internal_GetState_RoughnessModelType();

        /// <summary>
        /// The SR value in millimetres and the RF value as a percent are read by separate calls.
        /// The model choice comes from Internal_GetState_RoughnessModelType as a raw int.
        /// </summary>
        [DispId(523116)]
        double GetState_RoughnessFactorModelSR_mm();

        [DispId(523126)]
        double GetState_RoughnessFactorModelRFPercent();

        /// <summary>
        /// Stacks, impedance profiles and transmission lines are returned as untyped object, so the
        /// caller must cast each one.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(523117)]
        object Internal_GetState_Stacks();

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(523118)]
        object Internal_GetState_ImpedanceProfiles();

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(523119)]
        object Internal_GetState_TransmissionLines();
    }

    /// <summary>
    /// Extends ILsmSdkStackup with getters and setters, so one reference gives both the older state
    /// reads and the newer ones.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface ILsmSdkStackup2 : ILsmSdkStackup
    {
        [DispId(530035)]
        double GetState_CopperResistance();

        [DispId(530038)]
        double GetState_ViaPlatingThickness_mil();

        [DispId(530031)]
        double GetState_AmbientTemperature();

        [DispId(530033)]
        double GetState_TemperatureRise();

        /// <summary>
        /// Each setter has its own DispId, separate from its getter (resistance is read through
        /// 530035 and written through 530034). They are two methods, not one shared COM property.
        /// </summary>
        [DispId(530034)]
        void SetState_CopperResistance(double argValue);

        [DispId(530040)]
        void SetState_ViaPlatingThickness_mil(double argValue);

        [DispId(530030)]
        void SetState_AmbientTemperature(double argValue);

        [DispId(530028)]
        void SetState_TemperatureRise(double argValue);
    }
}
