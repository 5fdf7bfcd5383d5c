/*
 * Extension methods that read, add and remove the models of a hardware part, passing models as
 * object and narrowing read results with as.
 */
namespace DXP
{
    public static class IEDesignData_HWPartHelper
    {
        public static IEDesignData_Item GetModelInterface(this IEDesignData_HWPart edesigndata_hwpartIntf, int argIndex)
        {
            // argIndex is forwarded unchecked, and a result that is not an IEDesignData_Item
            // becomes null.
            return edesigndata_hwpartIntf.Internal_GetModelInterface(argIndex) as IEDesignData_Item;
        }

        public static bool AddModelInterface(this IEDesignData_HWPart edesigndata_hwpartIntf, IEDesignData_Item argModel)
        {
            object i = argModel;
            return edesigndata_hwpartIntf.AddModelInterface(i);
        }

        public static bool RemoveModelInterface(this IEDesignData_HWPart edesigndata_hwpartIntf, IEDesignData_Item argModel)
        {
            object i = argModel;
            return edesigndata_hwpartIntf.RemoveModelInterface(i);
        }
    }
}
