/*
 * Declares storing and reading string attribute values keyed by group name and name.
 */
namespace Melnotro.Designer.Mechatronic.FusionAddIn.HostLib
{
    using System.Runtime.InteropServices;

    public interface IAttributableObject
    {
        /// <summary>
        /// Marshals the bool result as a one-byte value across interop.
        /// </summary>
        [return:MarshalAs(UnmanagedType.U1)]
        bool SetAttribute(string groupName, string name, string value);

        string GetAttributeValue(string groupName, string name);
    }
}
