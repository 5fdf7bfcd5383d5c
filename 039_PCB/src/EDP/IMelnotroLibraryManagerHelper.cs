/*
 * Extension methods on IMelnotroLibraryManager that look up a design item revision or an activated
 * library by name and return it typed, or null when the returned object is not of the expected
 * interface.
 */
using System;

namespace EDP
{   
    public static class IMelnotroLibraryManagerHelper
    {
        public static IDItemRevision GetDItemRevisionByDesignItemId(this IMelnotroLibraryManager altiumlibrarymanagerIntf, TLibIdentifierKind argLibIdentifierKind, string argLibraryIdentifier, string argDesignItemId)
        {
            // The identifier kind is sent as its underlying integer value, together with the two
            // identifier strings.
            System.Int32 argLibIdentifierKind_ = (System.Int32)argLibIdentifierKind;
            System.Object GetDItemRevisionByDesignItemId_result = altiumlibrarymanagerIntf.Internal_GetDItemRevisionByDesignItemId(argLibIdentifierKind_, argLibraryIdentifier, argDesignItemId);
            return GetDItemRevisionByDesignItemId_result as IDItemRevision;
        }

        public static IMelnotroLibrary FindActivatedMelnotroLibraryByFileName(this IMelnotroLibraryManager altiumlibrarymanagerIntf, string argFileName)
        {
            System.Object FindActivatedMelnotroLibraryByFileName_result = altiumlibrarymanagerIntf.Internal_FindActivatedMelnotroLibraryByFileName(argFileName);
            return FindActivatedMelnotroLibraryByFileName_result as IMelnotroLibrary;
        }

    }
}
