/*
 * Declares dispatch-only COM contracts for reading library objects and component information.
 * ILibObjectIterator walks report info through a first call and then repeated next calls, each
 * returning a bool and an out ILibObjectReportInfo. ILibCompInfoReader reads component info for a
 * file, then exposes a count and indexed access. ILibCompFullInfoReader adds a full-info read, a
 * matching indexed getter and a support check.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace SCH
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface ILibObjectIterator
    {
        /// <summary>
        /// Start a walk with GetFirstLibObject before calling GetNextLibObject.
        /// </summary>
        [DispId(503252)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool GetFirstLibObject(out ILibObjectReportInfo argInfo);

        [DispId(503253)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool GetNextLibObject(out ILibObjectReportInfo argInfo);
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface ILibCompInfoReader
    {
        [DispId(502796)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetState_ComponentInfo(int argI);

        [DispId(502797)]
        string GetState_FileName();

        /// <summary>
        /// NumComponentInfos and Internal_GetState_ComponentInfo read the set that
        /// ReadAllComponentInfo loads.
        /// </summary>
        [DispId(502798)]
        void ReadAllComponentInfo();

        [DispId(502799)]
        int NumComponentInfos();
    }

    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface ILibCompFullInfoReader : ILibCompInfoReader
    {
        [DispId(510198)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetState_ComponentFullInfo(int argI);

        [DispId(510199)]
        void ReadAllComponentFullInfo();

        /// <summary>
        /// Reports whether full loading is supported, as a bool checked separately from
        /// ReadAllComponentFullInfo.
        /// </summary>
        [DispId(510200)]
        bool IsSupportFullLoad();
    }
}
