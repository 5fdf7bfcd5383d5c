/*
 * Declares three late-bound COM interfaces: one for an ICE register channel, an ARM target driver
 * for register, memory, processor-state and MMU operations, and a synthesis-constraints file
 * query. They are marked InterfaceIsIDispatch, so every call goes through IDispatch by the DispId
 * on the member; those numbers bind the call, not the member order or C# names.
 */
namespace SCH
{
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    /// <summary>
    /// All three interfaces carry the same Guid, so code cannot tell them apart by interface
    /// identifier, only by the members it invokes.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IARMEmbeddedICE
    {
        [DispId(509025)]
        void OpenJtagChannel();

        [DispId(509026)]
        void CloseJtagChannel();

        [DispId(509027)]
        void SetICERegister([In] int argRegisterNum, [In] uint argValue);

        [DispId(509028)]
        uint GetICERegister([In] int argRegisterNum);
    }

    /// <summary>
    /// The members of INexusDriver and IDeviceInformation are inherited. The DispIds here continue
    /// from 509028 in IARMEmbeddedICE and run from 509029 to 509053.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IARMNexusDriver : INexusDriver, IDeviceInformation
    {
        /// <summary>
        /// EditorBrowsable(Never) only hides the member from IntelliSense; it can still be called.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(509029)]
        uint ReadRegister([In] int argRegister);

        [DispId(509030)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void WriteRegister([In] int argRegister, [In] uint argValue);

        /// <summary>
        /// IDispatch has no overloading, so the form that adds a mode argument needs its own name
        /// with the _1 suffix and its own DispId.
        /// </summary>
        [DispId(509031)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        uint ReadRegister_1([In] int argRegister, [In] int argMode);

        [EditorBrowsable(EditorBrowsableState.Never)]
        [DispId(509032)]
        void WriteRegister_1([In] int argRegister, [In] uint argValue, [In] int argMode);

        [DispId(509033)]
        byte ReadMemory_Byte([In] uint argAddress);

        [DispId(509034)]
        uint ReadMemory_HalfWord([In] uint argAddress);

        [DispId(509035)]
        uint ReadMemory_Word([In] uint argAddress);

        [DispId(509036)]
        void WriteMemory_Byte([In] uint argAddress, [In] byte argValue);

        [DispId(509037)]
        void WriteMemory_HalfWord([In] uint argAddress, [In] uint argValue);

        [DispId(509038)]
        void WriteMemory_Word([In] uint argAddress, [In] uint argValue);

        [DispId(509039)]
        void SaveState();

        [DispId(509040)]
        void RestoreState();

        [DispId(509041)]
        void ClearState();

        [DispId(509042)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SwitchProcessorMode_Begin([In] int argMode);

        [DispId(509043)]
        void SwitchProcessorMode_End();

        [DispId(509044)]
        void ChangeToARMState();

        [DispId(509045)]
        void ChangeToThumbState();

        [DispId(509046)]
        void InitWatchPoints();

        [DispId(509047)]
        long GetTranslationTableBase();

        /// <summary>
        /// The three ref uint arguments let the callee write values back, and the caller must
        /// initialise them before the call.
        /// </summary>
        [DispId(509048)]
        long TranslateVirtualAddress([In] long argAddress, ref uint argCacheable, ref uint argDomain, ref uint argnAp);

        [DispId(509049)]
        bool HasTinyPages();

        [DispId(509050)]
        void EnableMMUCaches();

        [DispId(509051)]
        void DisableMMUCaches();

        [DispId(509052)]
        void DisableMMUCaches_1([In] bool argMMU, [In] bool argDCache, [In] bool argICache);

        [DispId(509053)]
        void InitializeMemory();
    }

    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IAbstractSynthesizer
    {
        [DispId(509996)]
        string GetSynthesisConstraintsFileName();
    }
}
