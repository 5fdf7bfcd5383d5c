/*
 * Both methods forward directly to members of the same name with the same out parameter, returning
 * their Boolean and info exactly as the interface gives them.
 */
using SCH;
using System;

namespace SCH
{

    public static class ILibObjectIteratorHelper
    {
        public static Boolean GetFirstLibObject(this ILibObjectIterator libobjectiteratorIntf, out ILibObjectReportInfo argInfo)
        {
            return libobjectiteratorIntf.GetFirstLibObject(out argInfo);
        }// GetFirstLibObject()
        public static Boolean GetNextLibObject(this ILibObjectIterator libobjectiteratorIntf, out ILibObjectReportInfo argInfo)
        {
            return libobjectiteratorIntf.GetNextLibObject(out argInfo);
        }// GetNextLibObject()
    }
}
