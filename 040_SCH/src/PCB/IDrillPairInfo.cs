/*
 * A read-only dispatch view of a drill pair: a name, start and stop layers, and micro-via and
 * backdrill flags.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;
namespace PCB
{
    [GuidAttribute("00020400-0000-0000-C000-000000000046"), InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IDrillPairInfo
    {
        [DispId(524997)]
        string GetState_Name();

        /// <summary>
        /// Both layer getters return IV7_Layer objects and are hidden from IntelliSense by
        /// EditorBrowsable(Never), yet stay callable through dispatch.
        /// </summary>
        [DispId(524998)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        IV7_Layer Internal_GetState_StartLayerId();


        [DispId(524999)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        IV7_Layer Internal_GetState_StopLayerId();


        [DispId(525000)]
        bool GetState_IsMicroVia();

        [DispId(525001)]
        bool GetState_IsBackdrill();

    }
}
