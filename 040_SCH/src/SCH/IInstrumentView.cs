/*
 * Extends an external form with a display refresh, a project path and target, and instrument
 * bounds. These values are read through out parameters and written by matching setters. Hidden
 * hooks take a net for live updates and a notification, both passed as untyped objects.
 */
using System.ComponentModel;
using DXP;
using System.Runtime.InteropServices;

namespace SCH
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IInstrumentView : IExternalForm
    {
        [DispId(503697)]
        void UpdateDisplay();

        [DispId(503698)]
        void GetProjectDetails(out string argProjectPath, out string argTarget);

        [DispId(503699)]
        void SetProjectDetails(string argProjectPath, string argTarget);

        /// <summary>
        /// Returns the position and size in four out ints. SetInstrumentBounds takes them in the
        /// same order: left, top, width, height.
        /// </summary>
        [DispId(503700)]
        void GetInstrumentBounds(out int argLeft, out int argTop,
                                  out int argWidth, out int argHeight);

        [DispId(503701)]
        void SetInstrumentBounds(int argLeft, int argTop,
                                  int argWidth, int argHeight);

        [DispId(503702)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool LiveUpdateNet(object argNet, bool argUpdateEnabled);

        [DispId(503703)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void ReceiveNotification(object argNotification);

        [DispId(503704)]
        void Hidden();
    }
}
