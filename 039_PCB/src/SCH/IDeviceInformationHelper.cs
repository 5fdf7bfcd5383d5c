/*
 * Typed accessors for IDeviceInformation: each calls the matching Internal_ member and narrows its
 * result with as, so a null or mismatched result comes back as null instead of throwing.
 */
using SCH;
using System;

namespace SCH
{

    public static class IDeviceInformationHelper
    {
        public static IBSDLEntity GetBSDLEntity(this IDeviceInformation deviceinformationIntf)
        {
            return deviceinformationIntf.Internal_GetBSDLEntity() as IBSDLEntity;
        }// GetBSDLEntity()
        /// <summary>
        /// argIndex is forwarded unchecked; any range rule belongs to the interface member.
        /// </summary>
        public static IDevicePin GetDevicePin(this IDeviceInformation deviceinformationIntf, System.Int32 argIndex)
        {
            return deviceinformationIntf.Internal_GetDevicePin(argIndex) as IDevicePin;
        }// GetDevicePin()
        public static IDeviceIOStandard GetIOStandard(this IDeviceInformation deviceinformationIntf, System.Int32 argIndex)
        {
            return deviceinformationIntf.Internal_GetIOStandard(argIndex) as IDeviceIOStandard;
        }// GetIOStandard()
    }
}
