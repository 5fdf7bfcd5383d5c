/*
 * Gets the part choice list behind a part choice list document, yielding null when the result is
 * not an IEDesignData_PartChoiceList.
 */
namespace DXP
{
    public static class IEDesignData_PartChoiceListDocumentHelper
    {
        public static IEDesignData_PartChoiceList GetPartChoiceListInterface(this IEDesignData_PartChoiceListDocument edesigndata_partchoicelistdocumentIntf)
        {
            return edesigndata_partchoicelistdocumentIntf.Internal_GetPartChoiceListInterface() as IEDesignData_PartChoiceList;
        }
    }
}
