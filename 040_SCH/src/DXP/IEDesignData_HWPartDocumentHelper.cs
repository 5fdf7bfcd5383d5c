/*
 * Fetches the hardware part interface of a part document, returning null when the result is not an
 * IEDesignData_HWPart.
 */
namespace DXP
{
    public static class IEDesignData_HWPartDocumentHelper
    {
        public static IEDesignData_HWPart GetHWPartInterface(this IEDesignData_HWPartDocument edesigndata_hwpartdocumentIntf)
        {
            return edesigndata_hwpartdocumentIntf.Internal_GetHWPartInterface() as IEDesignData_HWPart;
        }
    }
}
