/*
 * Extracts project information in two ways: named parameters from an open project object, and
 * per-document key/value sections read from a project file in bracketed-section text format.
 * ReadProjectDocumentInfos drives ReadSectionContents over one shared line enumerator, asking for
 * [Document1], [Document2] and so on, and stops at the first number it cannot find. The
 * enumerator's position carries over between calls, so the header that ends one section starts the
 * next call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Melnotro.Designer.Mechatronic.Contracts;
using EDP;

namespace Melnotro.Designer.Mechatronic.Platform
{
    internal static class ProjectUtils
    {
        public static List<Tuple<string, string>> GetProjectProperties(EDP.IProject project)
        {
            var result = new List<Tuple<string, string>>();
            for (int i = 0; i < project.DM_ParameterCount(); i++)
            {
                var param = project.DM_Parameters(i);
                var name = param.DM_Name();
                // Parameters with a null or empty name are dropped. Order and duplicate names are
                // kept as the project reports them.
                if (string.IsNullOrEmpty(name))
                    continue;
                result.Add(new Tuple<string, string>(name, param.DM_Value()));
            }
            return result;
        }

        public static List<Dictionary<string, string>> ReadProjectDocumentInfos(string mbaPrjFilePath, IErrorHandlingService errorHandlingService)
        {
            var result = new List<Dictionary<string, string>>();

            IEnumerator<string> enumerator;
            try
            {
                // ReadLines reads lazily, so only errors raised while opening the file are caught
                // here. On such an error the failure is logged and an empty list is returned.
                enumerator = File.ReadLines(mbaPrjFilePath).GetEnumerator();
            }
            catch (Exception ex)
            {
                errorHandlingService.Logger.Error($"Failed to read file {mbaPrjFilePath}. Exception {ex.GetType().Name} was thrown with message {ex.Message}");
                return result;
            }
            int docIndex = 1;
            // Only the search for Document1 may pass over other sections, such as a leading header
            // block. Later searches stop at the first header they move onto.
            var skipOtherSection = true;
            using (enumerator)
            {
                while (ReadSectionContents(enumerator, $"Document{docIndex}", skipOtherSection, out var contents))
                {
                    result.Add(contents);
                    docIndex++;
                    skipOtherSection = false;
                }
            }

            return result;
        }

        private static bool ReadSectionContents(IEnumerator<string> enumerator, string sectionName, bool skipOtherSections, out Dictionary<string, string> contents)
        {
            var targetHeader = $"[{sectionName}]";
            var foundSection = false;

            // A previous call ends with the enumerator resting on the header that closed its
            // section. If that header is the one wanted, it is used without moving on.
            if (enumerator.Current != targetHeader)
            {
                while (enumerator.MoveNext())
                {
                    if (enumerator.Current == null)
                        break;

                    // With skipOtherSections false, the scan stops at the first header it moves
                    // onto and succeeds only if that header is the target.
                    if (enumerator.Current.StartsWith("["))
                    {
                        if (enumerator.Current == targetHeader)
                            foundSection = true;

                        // Section starts with [
                        if (foundSection || !skipOtherSections)
                            break;
                    }
                }
            }
            else
            {
                foundSection = true;
            }

            // We get here when we are AFTER the section header

            if (foundSection)
            {
                contents = new Dictionary<string, string>();

                while (enumerator.MoveNext())
                {
                    if (enumerator.Current == null || enumerator.Current.StartsWith("["))
                        break;
                    if (!string.IsNullOrEmpty(enumerator.Current))
                    {
                        // Lines are split at the first '=', so "Path=a=b" gives key "Path" and
                        // value "a=b". Lines without '=' are ignored, nothing is trimmed, and a
                        // repeated key keeps its last value.
                        var index = enumerator.Current.IndexOf('=');
                        if (index >= 0)
                        {
                            var key = enumerator.Current.Substring(0, index);
                            var value = enumerator.Current.Substring(index + 1);
                            contents[key] = value;
                        }
                    }
                }

                // A found section returns true even if it held no key lines.
                return true;
            }

            contents = null;
            return false;
        }
    }
}
