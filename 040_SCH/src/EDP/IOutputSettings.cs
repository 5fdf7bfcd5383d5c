/*
 * Moves settings to and from one string: ExportToParameters returns it, ImportFromParameters takes
 * it back, and ResetToDefault needs no input.
 */
using System.Runtime.InteropServices;

namespace EDP
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IOutputSettings
    {
        [DispId(524276)]
        string ExportToParameters();

        [DispId(524277)]
        void ImportFromParameters(
            string argParameters);

        [DispId(524278)]
        void ResetToDefault();
    }
}
