/*
 * Typed lookups on IModelTypeManager: model types by index, name or server name, and datafile
 * types by index or kind. Each forwards its argument unchanged and narrows with as, so a null or
 * mismatched result gives null.
 */
using SCH;
using System;

namespace SCH
{

    public static class IModelTypeManagerHelper
    {

        public static IModelType ModelTypeAt(this IModelTypeManager modeltypemanagerIntf, System.Int32 argnIndex)
        {
            return modeltypemanagerIntf.Internal_ModelTypeAt(argnIndex) as IModelType;
        }// ModelTypeAt()
        /// <summary>
        /// ModelTypeFromName and ModelTypeFromServerName take the same kind of string but call
        /// different interface members.
        /// </summary>
        public static IModelType ModelTypeFromName(this IModelTypeManager modeltypemanagerIntf, System.String argName)
        {
            return modeltypemanagerIntf.Internal_ModelTypeFromName(argName) as IModelType;
        }// ModelTypeFromName()
        public static IModelType ModelTypeFromServerName(this IModelTypeManager modeltypemanagerIntf, System.String argName)
        {
            return modeltypemanagerIntf.Internal_ModelTypeFromServerName(argName) as IModelType;
        }// ModelTypeFromServerName()
        public static IModelDatafileType ModelDatafileTypeAt(this IModelTypeManager modeltypemanagerIntf, System.Int32 argnIndex)
        {
            return modeltypemanagerIntf.Internal_ModelDatafileTypeAt(argnIndex) as IModelDatafileType;
        }// ModelDatafileTypeAt()
        /// <summary>
        /// argKind is a string, not an enum, and is forwarded verbatim.
        /// </summary>
        public static IModelDatafileType ModelDatafileTypeFromKind(this IModelTypeManager modeltypemanagerIntf, System.String argKind)
        {
            return modeltypemanagerIntf.Internal_ModelDatafileTypeFromKind(argKind) as IModelDatafileType;
        }// ModelDatafileTypeFromKind()
    }
}
