/*
 * Builds a project's assembly name from its name and any selected variant. It then replaces
 * characters with underscores, picking which characters may stay by whether the host is MCAD.
 */
using System.Text.RegularExpressions;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Plugin.Server;

namespace Melnotro.Designer.Mechatronic.Plugin.Common
{
    public static class McadProjectUtils
    {
        public static string GenerateMcadProjectAssemblyName(ProjectData project, IHostingEnvironmentService hostingService)
        {
            // A project named Gear Box with variant A gives Gear Box_A, and under an MCAD host the
            // space becomes an underscore, giving Gear_Box_A.
            var name = string.IsNullOrEmpty(project.SelectedVariantName) ? project.Name : $"{project.Name}_{project.SelectedVariantName}";
            return ReplaceInvalidProjectNameChars(name, hostingService);
        }

        public static string ReplaceInvalidProjectNameChars(this string name, IHostingEnvironmentService hostingService)
        {
            if (hostingService != null && hostingService.HostProduct == HostProduct.MCAD)
            {
                name = Regex.Replace(name, @"[^\w-]", "_");
            }
            else
            {
                name = Regex.Replace(name, @"[^\w-+,']", "_");
            }

            name = name.Trim();
            return name;
        }
    }
}
