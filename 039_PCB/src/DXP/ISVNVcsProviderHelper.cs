/*
 * Typed wrappers over an ISVNVcsProvider: one creates an SVN connection string, narrowed with an
 * as-cast, and one runs the module selection form with a connection string widened to Object.
 */
using System;

using DesignExplorer.Public.Interface;
using System.Reflection.Emit;
using Transport;
using Microsoft.Win32;
using PEA;
using PEA.DocRef;
using Melnotro.DM.Indexing;
using Melnotro.DM;
using PPM.Shared;
using XPAgents.PrintAndExportWizards;

namespace DXP
{
    public static class ISVNVcsProviderHelper
    {
        public static ISVNConnectionString CreateSVNConnectionString(this ISVNVcsProvider svnvcsproviderIntf)
        {
            Object dummyresult = svnvcsproviderIntf.@Internal_CreateSVNConnectionString();
            return dummyresult as ISVNConnectionString;
        }
        
        public static Boolean RunModuleSelectForm(this ISVNVcsProvider svnvcsproviderIntf, 
            ISVNConnectionString argSVNConnectionString, ref String argDirectoryInRepository)
        {
            Object dummy1 =  argSVNConnectionString;
            // The directory is passed by ref, so any value the form writes back reaches the
            // caller's variable.
            Boolean result = svnvcsproviderIntf.RunModuleSelectForm(dummy1, ref argDirectoryInRepository);
            return (result);        
        }
        
    }
}
