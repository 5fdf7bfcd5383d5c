/*
 * Makes Newtonsoft.Json, Melnotro.Sdk.Ids and Melnotro.Sdk.Ids.Contracts loadable from this
 * assembly's folder. Initialise sets a process environment variable and subscribes the
 * AssemblyResolve handler, which loads each of the three on first request and then returns the
 * cached Assembly.
 */
using System.IO;
using System.Reflection;

namespace Melnotro.Designer.Mechatronic.Utils
{
    public static class DxpServerSdkEnvironment
    {
        static Assembly assemblysdkids;
        static Assembly assemblysdkidscontact;
        static Assembly assemblyNewtonsoftJson;

        static bool initialised = false;

        public static void Initialise()
        {
            // Later calls return here, so the handler is subscribed only once while the flag stays
            // set.
            if (initialised)
                return;

            System.Environment.SetEnvironmentVariable("MELNOTRO_RUNTIME_ENVIRONMENT", "EVS");
            System.AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;
            initialised = true;
        }

        static string RootFolder
        {
            get
            {
                // CodeBase is a URI string, and LocalPath turns it into a file path whose
                // directory becomes the lookup folder.
                var uri = new System.Uri(typeof(DxpServerSdkEnvironment).Assembly.CodeBase);
                return Path.GetDirectoryName(uri.LocalPath);
            }
        }

        static Assembly CurrentDomain_AssemblyResolve(object sender, System.ResolveEventArgs args)
        {
            // Matching the simple name plus a comma accepts any version, culture or key, and keeps
            // "Melnotro.Sdk.Ids," from matching the Contracts assembly.
            if (args.Name.StartsWith(@"Newtonsoft.Json,"))
            {
                if (null != assemblyNewtonsoftJson)
                    return assemblyNewtonsoftJson;

                assemblyNewtonsoftJson = Assembly.LoadFrom(Path.Combine(RootFolder, "Newtonsoft.Json.dll"));
                return assemblyNewtonsoftJson;
            }

            if (args.Name.StartsWith(@"Melnotro.Sdk.Ids.Contracts,"))
            {
                if (null != assemblysdkidscontact)
                    return assemblysdkidscontact;

                assemblysdkidscontact = Assembly.LoadFrom(Path.Combine(RootFolder, "Melnotro.Sdk.Ids.Contracts.dll"));
                return assemblysdkidscontact;
            }

            if (args.Name.StartsWith(@"Melnotro.Sdk.Ids,"))
            {
                if (null != assemblysdkids)
                    return assemblysdkids;

                assemblysdkids = Assembly.LoadFrom(Path.Combine(RootFolder, "Melnotro.Sdk.Ids.dll"));
                return assemblysdkids;
            }

            // Returning null lets the runtime carry on with its normal load failure for any other
            // assembly.
            return null;
        }
    }
}
