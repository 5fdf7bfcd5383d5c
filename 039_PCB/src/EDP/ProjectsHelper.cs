/*
 * Recognises project-type files purely by file extension, checked against a fixed set of known
 * project extensions.
 */
using System;

namespace EDP
{
    public static class ProjectsHelper
    {
        public const string FileExt_CoreProject = ".PrjCor";
        public const string FileExt_EmbeddedProject = ".PrjEmb";
        public const string FileExt_FpgaProject = ".PrjFpg";
        public const string FileExt_HarnessProject = ".PrjHar";
        public const string FileExt_IntgratedLibrary = ".LibPkg";
        public const string FileExt_MBA = ".PrjMbd";
        public const string FileExt_PcbProject = ".PrjPcb";
        public const string FileExt_ProjectTemplate = ".PrjSys";
        public const string FileExt_ScriptProject = ".PrjScr";

        /// <summary>
        /// Uses the default string comparer, so matching is case-sensitive: ".PrjPcb" matches but
        /// ".prjpcb" does not. Each entry keeps its leading dot so it lines up with what
        /// Path.GetExtension returns.
        /// </summary>
        public static readonly System.Collections.Generic.HashSet<string> KnownProjectExtensions = new System.Collections.Generic.HashSet<string>()
        {
            FileExt_PcbProject,
            FileExt_ProjectTemplate,
            FileExt_FpgaProject,
            FileExt_CoreProject,
            FileExt_EmbeddedProject,            
            FileExt_IntgratedLibrary,
            FileExt_ScriptProject,
            FileExt_HarnessProject,
            FileExt_MBA
        };

        /// <summary>
        /// Null, empty and extensionless paths, and any exception while reading the extension, all
        /// give false; for example "board.PrjPcb" gives true and "board" gives false.
        /// </summary>
        public static bool IsProjectFile(string filePath)
        {
            if (string.IsNullOrEmpty(filePath)) return false;

            try
            {
                string ext = System.IO.Path.GetExtension(filePath);
                if (string.IsNullOrEmpty(ext)) return false;

                if (KnownProjectExtensions.Contains(ext))
                    return true;
            }
            catch
            {
                return false;
            }

            return false;
        }
    }
}
