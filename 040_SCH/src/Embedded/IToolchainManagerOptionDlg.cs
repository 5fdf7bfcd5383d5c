/*
 * Extends the generic option dialog with loading defaults, showing or hiding configuration,
 * registering a listener, and reading or writing control state by string id.
 */
using System.ComponentModel;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DXP;
namespace Embedded
{
    [GuidAttribute("00020400-0000-0000-C000-000000000046"), InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IToolchainManagerOptionDlg : IToolchainManagerGenericOptionDlg, IExternalForm
    {
        // SaveOptions is derived from IToolchainManagerGenericOptionDlg


        [DispId(508632)]
        void LoadDefaults();

        [DispId(508633)]
        void ShowConfiguration(
            bool argShow);

        [DispId(508634)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void AddListener(
            object argListener);


        /// <summary>
        /// GetControlState and SetControlState exchange values as strings keyed by argId, so typed
        /// values must be converted on both sides.
        /// </summary>
        [DispId(508635)]
        string GetControlState(
            string argId);

        [DispId(508636)]
        void SetControlState(
            string argId,
            string argValue);

    }
}
