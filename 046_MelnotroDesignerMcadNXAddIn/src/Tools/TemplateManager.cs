/*
 * Finds the default NX part template files (model, assembly and sheet metal) for the current unit
 * system. It first resolves the templates folder from NX session environment variables, then looks
 * for palette .pax files in that folder and reads their entries as XML. Each entry is matched by
 * its template class and its units text. The object is kept as a lazily built shared instance, and
 * that instance is rebuilt whenever the metric/imperial setting in ImportExportSettings changes,
 * so the cached template paths always follow the current unit setting.
 */
namespace Melnotro.Designer.Mcad.NXAddIn.Tools
{
    using static Melnotro.Designer.Mechatronic.Contracts.LogEntry;
    using static MechatronicAddIn;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Xml.Linq;

    public class TemplateManager
    {
        /// <summary>
        /// Base name of the palette file. The localized variant adds "_&lt;language&gt;" before the
        /// extension, so language "german" gives "ugs_model_templates_german.pax".
        /// </summary>
        private const string DefaultTemplatesPaxName = "ugs_model_templates";
        private const string PaxFileExtension = ".pax";
        private static string UGII_TEMPLATE_DIR_EnvVariable => "UGII_TEMPLATE_DIR"; // It is absolutely correct name, even without NX_ prefix
        private static string UGII_LANG_EnvVariable => "UGII_LANG"; // It is absolutely correct name, even without NX_ prefix
        /// <summary>
        /// Resolved again on every read through the NX session. If UGII_TEMPLATE_DIR is set, it
        /// wins outright, and a missing folder there returns null with no further fallback.
        /// Otherwise the path is built under UGII_BASE_DIR\UGII, and null is returned whenever a
        /// required folder is missing.
        /// </summary>
        public static string TemplatesFolder
        {
            get
            {
                var nxSession = NXOpen.Session.GetSession();
                var folder = nxSession.GetEnvironmentVariableValue(UGII_TEMPLATE_DIR_EnvVariable);
                if (!string.IsNullOrEmpty(folder))
                {
                    ErrorHandlingService.Logger.Debug($"Template folder '{folder}' was defined in environment variable '{UGII_TEMPLATE_DIR_EnvVariable}'");
                    if (Directory.Exists(folder))
                    {
                        return folder;
                    }
                    else
                    {
                        ErrorHandlingService.LogError($"Template folder '{folder}' does not exist. It is defined in environment variable '{UGII_TEMPLATE_DIR_EnvVariable}'", null);
                        return null;
                    }
                }
                // Only reached when UGII_TEMPLATE_DIR is empty or unset.
                string rootNxFolder = nxSession.GetEnvironmentVariableValue(MechatronicAddIn.UGII_BASE_DIR_EnvVariable);
                if (string.IsNullOrEmpty(rootNxFolder))
                {
                    ErrorHandlingService.LogError($"Environment variable '{MechatronicAddIn.UGII_BASE_DIR_EnvVariable}' is not defined", null);
                    return null;
                }

                if (!Directory.Exists(rootNxFolder))
                {
                    ErrorHandlingService.LogError($"Folder '{rootNxFolder}' does not exist. It is defined in environment variable '{MechatronicAddIn.UGII_BASE_DIR_EnvVariable}'", null);
                    return null;
                }

                var language = nxSession.GetEnvironmentVariableValue(UGII_LANG_EnvVariable);
                if (!string.IsNullOrEmpty(language))
                {
                    ErrorHandlingService.Logger.Debug($"Language '{language}' was defined in environment variable '{UGII_LANG_EnvVariable}'");
                }

                // An unset language counts as English, and the comparison ignores case, so
                // "ENGLISH" also selects the base templates folder.
                bool isEnglish = string.IsNullOrEmpty(language) || language.Equals("english", StringComparison.OrdinalIgnoreCase);
                var nxFolder = Path.Combine(rootNxFolder, "UGII");
                if (!Directory.Exists(nxFolder))
                {
                    ErrorHandlingService.LogError($"Folder '{nxFolder}' does not exist.", null);
                    return null;
                }

                var baseTemplatesFolder = Path.Combine(nxFolder, "templates");
                if (isEnglish)
                {
                    if (!Directory.Exists(baseTemplatesFolder))
                    {
                        ErrorHandlingService.LogError($"Template folder '{baseTemplatesFolder}' does not exist.", null);
                        return null;
                    }
                    return baseTemplatesFolder;
                }

                // For example, language "german" gives <base>\UGII\localization\german. Here
                // language is never empty, because the empty case was handled as English above.
                var localizedTemplatesFolder = Path.Combine(nxFolder, "localization", language);
                if (!Directory.Exists(localizedTemplatesFolder))
                {
                    // A missing localized folder is not fatal: the base folder is used if it
                    // exists, and only a warning is logged.
                    if (Directory.Exists(baseTemplatesFolder))
                    {
                        ErrorHandlingService.LogWarning($"Template folder '{localizedTemplatesFolder}' for language '{language}' does not exist, using base template folder '{baseTemplatesFolder}'", LogType.Local);
                        return baseTemplatesFolder;
                    }
                    else
                    {
                        ErrorHandlingService.LogError($"Template folders '{localizedTemplatesFolder}' and '{baseTemplatesFolder}' do not exist.", null);
                        return null;
                    }
                }
                
                return localizedTemplatesFolder;
            }
        }
        
        /// <summary>
        /// Each of these stays null when no matching template is found, because GetDefaultTemplate
        /// returns null in every failure case.
        /// </summary>
        public string DefaultModelTemplate { get; private set; }
        public string DefaultAssemblyTemplate { get; private set; }
        public string DefaultSheetMetalTemplate { get; private set; }

        /// <summary>
        /// Millimeters for the metric setting, Inches otherwise, derived from the same flag that
        /// chose the templates.
        /// </summary>
        public NXOpen.Part.Units DefaultTemplateUnits { get; private set; }
        /// <summary>
        /// Static so that GetInstance can compare the unit setting used by the last constructed
        /// instance with the current setting.
        /// </summary>
        private static bool isMetricUnitSystem;

        /// <summary>
        /// Reads the unit setting once, then runs three independent lookups. Each lookup resolves
        /// TemplatesFolder again and rescans the .pax files.
        /// </summary>
        public TemplateManager()
        {
            isMetricUnitSystem = ImportExportSettings.IsMetricUnitsSystem();
            DefaultModelTemplate =
                GetDefaultTemplate(isMetricUnitSystem, TemplateType.ModelTemplate);
            DefaultAssemblyTemplate =
                GetDefaultTemplate(isMetricUnitSystem, TemplateType.AssemblyTemplate);
            DefaultSheetMetalTemplate =
                GetDefaultTemplate(isMetricUnitSystem, TemplateType.NXSheetMetalTemplate);
            DefaultTemplateUnits = isMetricUnitSystem ? NXOpen.Part.Units.Millimeters : NXOpen.Part.Units.Inches;
        }

        private static TemplateManager instance;

        /// <summary>
        /// A new instance is built on the first call and again whenever the metric setting no
        /// longer matches the flag stored by the last constructor. Callers should fetch the
        /// instance here each time rather than keep an old reference, or they may hold paths for
        /// the wrong units.
        /// </summary>
        public static TemplateManager GetInstance()
        {
            if (instance == null || isMetricUnitSystem != ImportExportSettings.IsMetricUnitsSystem())
            {
                instance = new TemplateManager();
            }
            return instance;
        }

        /// <summary>
        /// Searches in three steps and stops at the first hit: the language-specific palette, then
        /// the default palette, then every other .pax file in the folder. Null is returned only
        /// after all of them fail.
        /// </summary>
        private string GetDefaultTemplate(bool isMetric, TemplateType templateType)
        {

            NXOpen.Session theSession = NXOpen.Session.GetSession();
            var templateFolder = TemplatesFolder;

            if (string.IsNullOrEmpty(templateFolder))
            {
                ErrorHandlingService.LogError("Cannot find templates folder to get default template");
                return null;
            }

            string result = null;

            var language = theSession.GetEnvironmentVariableValue(UGII_LANG_EnvVariable);
            // Stays null for English or an unset language, so no localized file is tried and the
            // skip check in the loop below is not triggered.
            var localizedTemplatesPaxFile = string.IsNullOrEmpty(language) || language.Equals("english", StringComparison.OrdinalIgnoreCase)
                ? null
                : Path.Combine(templateFolder, $"{DefaultTemplatesPaxName}_{language}{PaxFileExtension}");
            if (localizedTemplatesPaxFile != null)
            {
                result = GetDefaultTemplate(localizedTemplatesPaxFile, isMetric, templateType);
                if (!string.IsNullOrEmpty(result))
                {
                    return result;
                }
            }

            var defaultTemplatesPaxFile = Path.Combine(templateFolder, $"{DefaultTemplatesPaxName}{PaxFileExtension}");

            result = GetDefaultTemplate(defaultTemplatesPaxFile, isMetric, templateType);
            if (!string.IsNullOrEmpty(result))
            {
                return result;
            }

            var units = isMetric ? "Metric" : "English";
            ErrorHandlingService.Logger.Debug($"Template of type '{templateType}' and units '{units}' is not found in default .pax files, trying all .pax files in folder {templateFolder}");
            // Files are visited in the order Directory.GetFiles returns them. If several palettes
            // match, the one that wins depends on that order.
            var allPaxFiles = Directory.GetFiles(templateFolder, "*" + PaxFileExtension);
            foreach (var paxFile in allPaxFiles)
            {
                var paxFileName = Path.GetFileName(paxFile);
                // File names are compared ignoring case, so a palette already searched is not
                // parsed twice.
                if (Path.GetFileName(defaultTemplatesPaxFile).Equals(paxFileName, StringComparison.OrdinalIgnoreCase))
                {
                    // this file is already checked above
                    continue;
                }
                // The null-conditional makes this check false when there is no localized palette,
                // because GetFileName(null) returns null.
                if (Path.GetFileName(localizedTemplatesPaxFile)?.Equals(paxFileName, StringComparison.OrdinalIgnoreCase) == true)
                {
                    // this file is already checked above
                    continue;
                }
                result = GetDefaultTemplate(paxFile, isMetric, templateType);
                if (!string.IsNullOrEmpty(result))
                {
                    return result;
                }

            }

            ErrorHandlingService.LogError($"Template type='{templateType}', units='{units}' is not found in .pax files in folder: {templateFolder}", null);
            return null;
        }

        /// <summary>
        /// Returns null when the file is missing, cannot be loaded or has no matching entry. Load
        /// failures are logged as errors, while a missing file or no match is only logged at debug
        /// level.
        /// </summary>
        private string GetDefaultTemplate(string templatesPaxFile, bool isMetric, TemplateType templateType)
        {
            if (!File.Exists(templatesPaxFile))
            {
                ErrorHandlingService.Logger.Debug($"Templates file '{templatesPaxFile}' is not found");
                return null;
            }
            // These strings are compared exactly, with case, against each entry's Units text
            // below.
            string templateUnits = isMetric ? "Metric" : "English";

            ErrorHandlingService.Logger.Debug($"Trying to find template of type '{templateType}' and units '{templateUnits}' in '{templatesPaxFile}'");
            List<Tuple<string, string, string>> templateFiles = new List<Tuple<string, string, string>>();
            XDocument xdoc = null;
            try
            {
                xdoc = XDocument.Load(templatesPaxFile);
                if (xdoc == null)
                {
                    ErrorHandlingService.LogError($"Templates file '{templatesPaxFile}' is not valid, cannot load it.", null);
                    return null;
                }
            }
            catch (Exception ex)
            {
                ErrorHandlingService.LogError($"Templates file '{templatesPaxFile}' is not valid, cannot load it.", ex);
                return null;
            }

            try
            {
                // Child elements are looked up in the root's default namespace, so an unprefixed
                // palette file is read in the namespace it declares.
                XNamespace tns = xdoc.Root.GetDefaultNamespace();
                if (tns == null)
                {
                    ErrorHandlingService.LogError($"Templates file '{templatesPaxFile}' is not valid, there is no default namespace.", null);
                    return null;
                }
                // Element is called on the document itself, so Palette has to be the root element.
                var paletteElement = xdoc.Element(tns + "Palette");
                if (paletteElement == null)
                {
                    ErrorHandlingService.LogError($"Templates file '{templatesPaxFile}' is not valid, there is no 'Palette' element.", null);
                    return null;
                }

                var paletteEntryElements = paletteElement.Elements(tns + "PaletteEntry");
                foreach (var item in paletteEntryElements)
                {
                    var objectDataElement = item.Element(tns + "ObjectData");
                    if (objectDataElement == null)
                    {
                        continue;
                    }
                    // An entry needs the class attribute plus non-empty Filename and Units
                    // children. Entries lacking any of them are silently skipped.
                    string classValue = objectDataElement.Attribute("class")?.Value;
                    string templateFile = objectDataElement.Element(tns + "Filename")?.Value;
                    string unitsStr = objectDataElement.Element(tns + "Units")?.Value;
                    if (string.IsNullOrEmpty(classValue) || string.IsNullOrEmpty(unitsStr) || string.IsNullOrEmpty(templateFile))
                    {
                        continue;
                    }

                    // Outside Teamcenter mode, only local .prt templates are kept. In Teamcenter
                    // mode every complete entry is kept, including "@DB/" paths.
                    if (!ImportExportSettings.IsTeamCenterMode)
                    {
                        if (templateFile.StartsWith("@DB/", StringComparison.OrdinalIgnoreCase))
                        {
                            // '@DB/' in file path means that a part has to be loaded from TeamCenter, so here the loaded part cannot exist
                            continue;
                        }
                        else if (!templateFile.EndsWith(".prt", StringComparison.OrdinalIgnoreCase))
                        {
                            // Part with such template should not exist as import/export is not supported for such file formats
                            continue;
                        }
                    }

                    // Tuple order: Item1 is the class, Item2 is the file name, Item3 is the units.
                    templateFiles.Add(new Tuple<string, string, string>(classValue, templateFile, unitsStr));
                }

            }
            catch (System.Xml.XmlException ex)
            {
                ErrorHandlingService.LogError($"Templates file '{templatesPaxFile}' is not valid", ex);
                return null;
            }


            // The first entry in document order wins. Its class must equal the enum name; for
            // example, NXSheetMetalTemplate with metric units needs class="NXSheetMetalTemplate"
            // and Units "Metric". Only the Filename text is returned, unchanged.
            var resultPath = templateFiles.FirstOrDefault(t => t.Item1 == templateType.ToString() && t.Item3 == templateUnits)?.Item2;
            if (!string.IsNullOrEmpty(resultPath))
            {
                ErrorHandlingService.Logger.Debug($"Template of type '{templateType}' and units '{templateUnits}' was found in '{templatesPaxFile}': {resultPath}");
                return resultPath;
            }

            ErrorHandlingService.Logger.Debug($"Template of type '{templateType}' and units '{templateUnits}' is not found in '{templatesPaxFile}'");
            return null;
        }


        /// <summary>
        /// Member names are compared verbatim with the class attribute in the palette files, so
        /// renaming a member changes which entries match.
        /// </summary>
        public enum TemplateType
        {
            AssemblyTemplate,
            ModelTemplate,
            NXSheetMetalTemplate
        }
    }
}
