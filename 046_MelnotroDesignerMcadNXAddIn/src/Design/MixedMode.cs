/*
 * Runs an action or a function with the PDM session switched to native mode when
 * ImportExportSettings.IsTeamcenterModeWithLocalComponents is set, and switches it back
 * afterwards. The finally block restores the mode even when the delegate throws. The generic
 * overload passes the function's result through, and reloadTemplates is forwarded to both
 * switches.
 */
using System;
using Melnotro.Designer.Mcad.NXAddIn.Tools;
using NXOpen;

namespace Melnotro.Designer.Mcad.NXAddIn.Design
{
    public static class MixedMode
    {
        public static void Execute(Action action, bool reloadTemplates = false)
        {
            Session session = Session.GetSession();

            // Read once, so the restore in finally matches the switch made here even if the
            // setting changes while the action runs.
            bool needChangeMixedMode = ImportExportSettings.IsTeamcenterModeWithLocalComponents;

            try
            {
                if (needChangeMixedMode)
                {
                    session.PdmSession.SetNativeMode(true, reloadTemplates);
                }

                action();
            }
            finally
            {
                if (needChangeMixedMode)
                {
                    session.PdmSession.SetNativeMode(false, reloadTemplates);
                }
            }
        }
        
        public static T Execute<T>(Func<T> func, bool reloadTemplates = false)
        {
            Session session = Session.GetSession();

            bool needChangeMixedMode = ImportExportSettings.IsTeamcenterModeWithLocalComponents;

            try
            {
                if (needChangeMixedMode)
                {
                    session.PdmSession.SetNativeMode(true, reloadTemplates);
                }

                return func();                
            }
            finally
            {
                if (needChangeMixedMode)
                {
                    session.PdmSession.SetNativeMode(false, reloadTemplates);
                }
            }
        }
    }
}
