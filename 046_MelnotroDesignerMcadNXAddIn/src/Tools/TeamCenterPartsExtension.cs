/*
 * Creates NX parts in Teamcenter, opens or reuses them in the session, and places them as
 * components in assemblies. Part creation goes through CreatePart, then
 * CreateNewPartAndReturnPath, which tries a FileNew built on a Teamcenter template first and falls
 * back to importing a local template file; both routes return a database path string, which
 * FindPart or Parts.Open turns into a loaded Part. The six static default-template fields act as a
 * per-process cache: GetDefaultTemplate fills them on a successful lookup and later lookups read
 * them back. AddNewComponent chains creation, AddNewComponentToAssembly and switching the work
 * part; every public entry point logs failures and returns null instead of throwing NX exceptions.
 */
using Melnotro.Designer.Mcad.NXAddIn.Mapping;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Utils;
using NXOpen;
using NXOpen.Assemblies;
using NXOpen.PDM;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AttributePropertiesBuilder = NXOpen.AttributePropertiesBuilder;
using Component = NXOpen.Assemblies.Component;
using ErrorMessageHandler = NXOpen.PDM.ErrorMessageHandler;
using Exception = System.Exception;
using ItemBuilder = NXOpen.Assemblies.AddComponentBuilder;

namespace Melnotro.Designer.Mcad.NXAddIn.Tools
{
    internal static class TeamCenterPartsExtension
    {
        /// <summary>
        /// Built-in template names, one per template type and unit system. GetDefaultTemplate uses
        /// them as search keys only when the import/export settings give no name, matching them as
        /// substrings of the template names Teamcenter reports.
        /// </summary>
        private const string ModelTemplateMM = "model-plain-1-mm-template";
        private const string AssemblyTemplateMM = "assembly-mm-template";
        private const string SheetMetalTemplateMM = "sheet-metal-mm-template";

        private const string ModelTemplateInch = "model-plain-1-inch-template";
        private const string AssemblyTemplateInch = "assembly-inch-template";
        private const string SheetMetalTemplateInch = "sheet-metal-inch-template";

        /// <summary>
        /// Name prefixes for the second search in GetDefaultTemplate: each is appended to "PN=" and
        /// looked for in the template info strings, so any template whose part name starts with the
        /// prefix can stand in when the preferred name is missing.
        /// </summary>
        private const string StartNameAssemblyPrefix = "assembly-";
        private const string StartNameModelPrefix = "model-";
        private const string StartNameSheetMetalPrefix = "sheet-metal-";

        /// <summary>
        /// Cache of resolved template names, keyed by template type and units. Each stays null
        /// until GetDefaultTemplate finds a matching template. A failed lookup writes nothing, so
        /// the next call searches Teamcenter again.
        /// </summary>
        private static string defaultAssemblyTemplateMM = null;
        private static string defaultAssemblyTemplateInch = null;

        private static string defaultModelTemplateMM = null;
        private static string defaultModelTemplateInch = null;

        private static string defaultSheetMetalTemplateMM = null;
        private static string defaultSheetMetalTemplateInch = null;

        /// <summary>
        /// Prefix of template names that live in the database. GetDefaultTemplate accepts an
        /// available template only if its name starts with this prefix, and it prepends the prefix
        /// to names parsed from template info strings before comparing them.
        /// </summary>
        public static string DBPrfix { get { return "@DB/"; } }

        /// <summary>
        /// Makes the named assembly the displayed part. If the folder already holds a part with
        /// that name, the part is reused when it is already loaded, or opened otherwise; if not, a
        /// new BoardAssembly is created. Returns null when creation fails or an NX exception
        /// occurs; other exception types propagate to the caller.
        /// </summary>
        public static BasePart CreateNewAssemblyPart(string localFolder, string modelName, ModelAttributesMapping attributesMapping)
        {
            Session session = Session.GetSession();

            try
            {
                BasePart basePart = null;

                // A null result means the folder has no part with this name, which selects the
                // creation branch below.
                string prt = TeamCenterFileExtensions.FindPartInFolderAndReturnDbPath(localFolder, modelName);
                if (prt != null)
                {
                    MechatronicAddIn.ErrorHandlingService.Logger.Info($"Found part '{modelName}' in '{localFolder}'");

                    // FindPart only searches parts already loaded in the session. A hit needs
                    // nothing more than a display switch, which avoids opening the same part a
                    // second time.
                    basePart = FindPart(prt);
                    if (basePart != null)
                    {
                        session.Parts.SetActiveDisplay(basePart, DisplayPartOption.AllowAdditional, PartDisplayPartWorkPartOption.UseLast, out PartLoadStatus stats);
                        stats?.Dispose();
                    }
                    else
                    {
                        PartLoadStatus stats;
                        // The part is not loaded yet, so OpenActiveDisplay loads it and makes it
                        // the displayed part in one call.
                        basePart = session.Parts.OpenActiveDisplay(prt, DisplayPartOption.AllowAdditional, out stats);
                        stats?.Dispose();
                    }
                }
                else
                {
                    TeamCenterFileExtensions.SetDefaultFolder(localFolder);

                    // No board component type or sub type is passed, so the attribute mapping is
                    // asked for the plain BoardAssembly attributes with null for both.
                    basePart = CreatePart(localFolder, modelName, ModelType.BoardAssembly, attributesMapping);
                    if (basePart != null)
                    {
                        session.Parts.SetActiveDisplay(basePart, DisplayPartOption.AllowAdditional, PartDisplayPartWorkPartOption.UseLast, out PartLoadStatus stats);
                        stats?.Dispose();
                    }
                }

                // The success message is logged on both branches, found or created. A null
                // basePart falls through silently, because CreatePart and the calls under it have
                // already logged the reason.
                if (basePart != null)
                {
                    MechatronicAddIn.ErrorHandlingService.Logger.Info($"Assembly part '{modelName}' ({basePart.JournalIdentifier}) was created in '{localFolder}'");
                }

                return basePart;
            }
            catch (NXException nxEx)
            {
                MechatronicAddIn.ErrorHandlingService.LogError(
                    $"Can't create assembly part '{modelName}'. Message: {nxEx.Message}; ErrorCode: {nxEx.ErrorCode}",
                    null, LogEntry.LogType.Error
                );
                return null;
            }
        }

        /// <summary>
        /// Adds one instance of part to the given assembly, placed at initialOrientation or at the
        /// absolute origin with identity axes. Returns null when either argument is null or NX
        /// throws; otherwise returns the object produced by Commit, which callers cast to
        /// Component.
        /// </summary>
        public static NXObject AddNewComponentToAssembly(this Part assembly, Part part, CoordinateSystem initialOrientation = null)
        {
            if (assembly == null || part == null)
                return null;

            try
            {
                MechatronicAddIn.ErrorHandlingService.Logger.Info($"Adding part '{part.Name}' to assembly '{assembly.Name}'");
                // The builder comes from the given assembly's assembly manager, so the
                // component is added to that assembly.
                ItemBuilder itemBuilder = assembly.AssemblyManager.CreateAddComponentBuilder();

                // One copy with no anchor, snap placement, no scatter and the "Use Model"
                // reference set; these settings have to be in place before Commit.
                itemBuilder.SetComponentAnchor(null);
                itemBuilder.SetInitialLocationType(ItemBuilder.LocationType.Snap);
                itemBuilder.SetCount(1);
                itemBuilder.SetScatterOption(false);
                itemBuilder.ReferenceSet = "Use Model";
                itemBuilder.Layer = -1;
                itemBuilder.SetPartsToAdd(new BasePart[] { part });

                itemBuilder.GetAllProductInterfaceObjects(out NXOpen.Assemblies.ProductInterface.InterfaceObject[] interfaceObjects);
                // With no coordinate system given, the identity matrix keeps the part's own axes:
                // X stays (1,0,0), Y stays (0,1,0) and Z stays (0,0,1).
                Matrix3x3 orientation = initialOrientation != null
                    ? initialOrientation.Orientation.Element
                    : new Matrix3x3
                    {
                        Xx = 1,
                        Xy = 0,
                        Xz = 0,
                        Yx = 0,
                        Yy = 1,
                        Yz = 0,
                        Zx = 0,
                        Zy = 0,
                        Zz = 1
                    };

                // The origin and the orientation come from the same coordinate system, so a
                // supplied system fixes both position and rotation together.
                Point3d origin = initialOrientation != null ? initialOrientation.Origin : new Point3d(0.0, 0.0, 0.0);
                itemBuilder.SetInitialLocationAndOrientation(origin, orientation);
                // The component is named after the full path of the part, not after the model
                // name.
                itemBuilder.ComponentName = part.FullPath;

                NXObject nxObject = itemBuilder.Commit();
                itemBuilder.GetOperationFailures();

                // The builder is released once Commit has returned; the committed object stays
                // valid after that.
                itemBuilder.Destroy();

                if (nxObject != null)
                {
                    MechatronicAddIn.ErrorHandlingService.Logger.Info($"Part '{part.Name}' was added to assembly '{assembly.Name}'");
                }

                return nxObject;
            }
            catch (NXException nxEx)
            {
                MechatronicAddIn.ErrorHandlingService.LogError(
                    $"Can't add new part to assembly. Message: {nxEx.Message}; ErrorCode: {nxEx.ErrorCode}",
                    null, LogEntry.LogType.Error
                );
                return null;
            }
        }

        /// <summary>
        /// Scans every part loaded in the session and returns the first one whose JournalIdentifier
        /// equals partPath, using an exact, case-sensitive string comparison. It returns null when
        /// nothing matches, when the match is a BasePart that is not a Part, or when NX throws.
        /// Parts that are not loaded are never found.
        /// </summary>
        public static Part FindPart(string partPath)
        {
            try
            {
                return NXOpen.Session.GetSession().Parts.ToArray().FirstOrDefault(p => p.JournalIdentifier == partPath) as Part;
            }
            catch (NXException nxEx)
            {
                MechatronicAddIn.ErrorHandlingService.LogError(
                    $"Can't find part '{partPath}'. Message: {nxEx.Message}; ErrorCode: {nxEx.ErrorCode}",
                    null, LogEntry.LogType.Error
                );
                return null;
            }
        }

        /// <summary>
        /// Creates the part record, then turns the returned path into a loaded Part. Returns null
        /// when no path was produced or the part cannot be loaded. Optional board component type
        /// and sub type only affect which mapped attributes are written.
        /// </summary>
        public static Part CreatePart(string folder, string modelName, ModelType modelType, ModelAttributesMapping attributesMapping, BoardComponentType boardComponentType = null, string subType = null)
        {
            string partPath = CreateNewPartAndReturnPath(folder, modelName, modelType, attributesMapping, boardComponentType, subType);
            if (string.IsNullOrEmpty(partPath))
            {
                return null;
            }
            // The template route commits and saves the part but leaves it open, so in that case
            // the lookup finds it already loaded.
            Part part = FindPart(partPath);
            if (part == null)
            {
                PartLoadStatus partLoadStatus;
                // The import route only returns a path read from the import log, so the part may
                // not be in the session yet and has to be opened.
                part = Session.GetSession().Parts.Open(partPath, out partLoadStatus);
                partLoadStatus?.Dispose();
            }
            if (part == null)
            {
                MechatronicAddIn.ErrorHandlingService.LogError($"Adding part component '{modelName}', saving it to folder '{folder}'");
                return null;
            }
            return part;
        }

        /// <summary>
        /// Creates a part, adds it to assembly as a component and makes the new part the work part.
        /// Each failure is logged and returns null. Nothing here removes a part that was created
        /// but could not be added to the assembly.
        /// </summary>
        public static Component AddNewComponent(this Part assembly, string localFolder, string modelName, ModelAttributesMapping attributesMapping, ModelType modelType, BoardComponentType boardComponentType = null, string subType = null, CoordinateSystem initialOrientation = null)
        {
            try
            {
                NXOpen.Session session = Session.GetSession();

                MechatronicAddIn.ErrorHandlingService.Logger.Info($"Adding part component '{modelName}' to assembly '{assembly.Name}', saving it to folder '{localFolder}'");

                Part part = CreatePart(localFolder, modelName, modelType, attributesMapping, boardComponentType, subType);
                if (part == null)
                {
                    MechatronicAddIn.ErrorHandlingService.LogError($"Can't create part '{modelName}' in '{localFolder}'");
                    return null;
                }

                Component component = AddNewComponentToAssembly(assembly, part, initialOrientation) as Component;
                if (component != null)
                {
                    // SetWork is skipped when the new part is already the work part.
                    if (session.Parts.Work != part)
                    {
                        // make created part as active for PCB
                        session.Parts.SetWork(part);
                    }

                    return component;
                }
                else
                {
                    MechatronicAddIn.ErrorHandlingService.LogError($"Can't add part '{part.Name}' to '{assembly.Name}'");
                    return null;
                }

            }
            catch (NXException nxEx)
            {
                MechatronicAddIn.ErrorHandlingService.LogError(
                    $"Can't add new part component. Message: {nxEx.Message}; ErrorCode: {nxEx.ErrorCode}",
                    null, LogEntry.LogType.Error
                );
                return null;
            }
        }

        /// <summary>
        /// Maps a model type to the template family: BoardAssembly and RigidAssembly use the
        /// assembly template, FlexPart uses the sheet metal template, and every other value falls
        /// back to the model template.
        /// </summary>
        private static TemplateManager.TemplateType ModelTypeToTemplateType(ModelType modelType)
        {
            TemplateManager.TemplateType templateType = TemplateManager.TemplateType.ModelTemplate;
            switch (modelType)
            {
                case ModelType.BoardAssembly:
                case ModelType.RigidAssembly:
                    templateType = TemplateManager.TemplateType.AssemblyTemplate;
                    break;
                case ModelType.FlexPart:
                    templateType = TemplateManager.TemplateType.NXSheetMetalTemplate;
                    break;
            }

            return templateType;
        }

        /// <summary>
        /// Picks the creation route. Both routes return a path that FindPart and Parts.Open accept,
        /// or null or empty on failure.
        /// </summary>
        public static string CreateNewPartAndReturnPath(string folder, string modelName, ModelType modelType, ModelAttributesMapping attributesMapping, BoardComponentType boardComponentType = null, string subType = null)
        {
            string partPath;

            // The flag is the negation of the setting. With the setting false, the
            // Teamcenter-template route runs first and the import route is the fallback; with it
            // true, only the import route runs.
            bool tryImportLocalTemplateToTeamCenter = !LocalSettingsUtils.IsImportLocalTemplateToTeamCenter;
            if (tryImportLocalTemplateToTeamCenter)
            {
                partPath = CreateNewPartAndReturnPath_NewWithTeamCenterTemplate(folder, modelName, modelType, attributesMapping, boardComponentType, subType);
                if (!string.IsNullOrEmpty(partPath))
                {
                    return partPath;
                }
            }

            // The fallback needs only a template family, so attributes, board component type and
            // sub type are not applied on this route.
            TemplateManager.TemplateType templateType = ModelTypeToTemplateType(modelType);
            partPath = CreateNewPartAndReturnPath_ImportTemplateToTeamCenter(folder, modelName, templateType);

            // The warning goes out only when the template route was tried, failed, and the import
            // then succeeded. When the setting sends creation straight to import, nothing is
            // reported.
            if (tryImportLocalTemplateToTeamCenter && !string.IsNullOrEmpty(partPath))
            {
                // Only the assembly family is called "assembly"; model and sheet metal both appear
                // as "part" in the message.
                string param = templateType == TemplateManager.TemplateType.AssemblyTemplate ? "assembly" : "part";
                MechatronicAddIn.ErrorHandlingService.LogWarning(
                    $"Local template was used to create {param} '{modelName}' in TeamCenter.",
                    LogEntry.LogType.Error);
            }

            return partPath;
        }

        /// <summary>
        /// Joins the trimmed values after "PN=" and "PRN=" with a slash, reading up to the next
        /// marker and using the first occurrence of each marker. Example: "PN= assembly-a PRN=
        /// Assembly RT=x" gives "assembly-a/Assembly". Returns null if any marker is missing or
        /// either value is empty after trimming. The markers are expected in the order PN=, PRN=,
        /// RT=.
        /// </summary>
        private static string ParseTemplateNameFromTemplateInfo(string templateInfo)
        {
            if (string.IsNullOrEmpty(templateInfo)) return null;

            int startIndex = templateInfo.IndexOf("PN=");
            int endIndex = templateInfo.IndexOf("PRN=");
            int finalIndex = templateInfo.IndexOf("RT=");
            if (startIndex == -1 || endIndex == -1 || finalIndex == -1) return null;

            int startParamIndex = startIndex + "PN=".Length;
            string name = templateInfo.Substring(startParamIndex, endIndex - startParamIndex)?.Trim();
            if (string.IsNullOrEmpty(name)) return null;

            startParamIndex = endIndex + "PRN=".Length;
            string presentationName = templateInfo.Substring(startParamIndex, finalIndex - startParamIndex)?.Trim();
            if (string.IsNullOrEmpty(presentationName)) return null;

            return $"{name}/{presentationName}";
        }

        /// <summary>
        /// Any unit other than millimeters gets the inch names. A template type outside the three
        /// handled families gets an empty string.
        /// </summary>
        private static string GetHardcodedDefaultTemplateName(TemplateManager.TemplateType templateType, Part.Units units)
        {
            if (units == Part.Units.Millimeters)
            {
                switch (templateType)
                {
                    case TemplateManager.TemplateType.ModelTemplate: return ModelTemplateMM;
                    case TemplateManager.TemplateType.AssemblyTemplate: return AssemblyTemplateMM;
                    case TemplateManager.TemplateType.NXSheetMetalTemplate: return SheetMetalTemplateMM;
                }
            }
            else
            {
                switch (templateType)
                {
                    case TemplateManager.TemplateType.ModelTemplate: return ModelTemplateInch;
                    case TemplateManager.TemplateType.AssemblyTemplate: return AssemblyTemplateInch;
                    case TemplateManager.TemplateType.NXSheetMetalTemplate: return SheetMetalTemplateInch;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Reads the cache slot for this type and unit: null until a lookup has succeeded, and an
        /// empty string for types with no slot. GetDefaultTemplate treats both as a miss.
        /// </summary>
        private static string GetSavedDefaultTemplate(TemplateManager.TemplateType templateType, Part.Units units)
        {
            if (units == Part.Units.Millimeters)
            {
                switch (templateType)
                {
                    case TemplateManager.TemplateType.ModelTemplate: return defaultModelTemplateMM;
                    case TemplateManager.TemplateType.AssemblyTemplate: return defaultAssemblyTemplateMM;
                    case TemplateManager.TemplateType.NXSheetMetalTemplate: return defaultSheetMetalTemplateMM;
                }
            }
            else
            {
                switch (templateType)
                {
                    case TemplateManager.TemplateType.ModelTemplate: return defaultModelTemplateInch;
                    case TemplateManager.TemplateType.AssemblyTemplate: return defaultAssemblyTemplateInch;
                    case TemplateManager.TemplateType.NXSheetMetalTemplate: return defaultSheetMetalTemplateInch;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Mirrors GetSavedDefaultTemplate; a template type with no slot is ignored.
        /// </summary>
        private static void SetSavedDefaultTemplate(TemplateManager.TemplateType templateType, Part.Units units, string templateName)
        {
            if (units == Part.Units.Millimeters)
            {
                switch (templateType)
                {
                    case TemplateManager.TemplateType.ModelTemplate: defaultModelTemplateMM = templateName; break;
                    case TemplateManager.TemplateType.AssemblyTemplate: defaultAssemblyTemplateMM = templateName; break;
                    case TemplateManager.TemplateType.NXSheetMetalTemplate: defaultSheetMetalTemplateMM = templateName; break;
                }
            }
            else
            {
                switch (templateType)
                {
                    case TemplateManager.TemplateType.ModelTemplate: defaultModelTemplateInch = templateName; break;
                    case TemplateManager.TemplateType.AssemblyTemplate: defaultAssemblyTemplateInch = templateName; break;
                    case TemplateManager.TemplateType.NXSheetMetalTemplate: defaultSheetMetalTemplateInch = templateName; break;
                }
            }
        }

        /// <summary>
        /// Only model and assembly names come from the import/export settings. Sheet metal, and any
        /// other type, returns empty, which sends GetDefaultTemplate to the built-in names.
        /// </summary>
        private static string GetDefaultTemplateNameFromImportExportSettings(TemplateManager.TemplateType templateType)
        {
            switch (templateType)
            {
                case TemplateManager.TemplateType.ModelTemplate: return ImportExportSettings.TeamCenterModelTemplateName;
                case TemplateManager.TemplateType.AssemblyTemplate: return ImportExportSettings.TeamCenterAssemblyTemplateName;
            }
            return string.Empty;
        }

        /// <summary>
        /// Writes all entries as one Debug message, one entry per line after the heading. Null or
        /// empty input logs nothing.
        /// </summary>
        private static void LogTemplateInfos(string[] templateInfos)
        {
            if (templateInfos == null || templateInfos.Length == 0) return;

            string foundTemplateInfos = "Found templates:";
            templateInfos.ToList().ForEach(s => foundTemplateInfos = foundTemplateInfos + "\r\n" + s);
            MechatronicAddIn.ErrorHandlingService.Logger.Debug(foundTemplateInfos);
        }

        /// <summary>
        /// Resolves a database template name for the given family and units. It checks the cache
        /// first, then chooses a preferred name (settings, else built-in), then validates it
        /// against what Teamcenter offers, and finally tries any template whose part name starts
        /// with the family prefix. On success the name is cached. Returns null when no suitable
        /// template is found or NX throws. templateInfos receives the filtered info strings so
        /// callers can log them.
        /// </summary>
        private static string GetDefaultTemplate(FileNew fileNew, TemplateManager.TemplateType templateType, Part.Units units, out string[] templateInfos)
        {
            string defaultTemplateName = GetSavedDefaultTemplate(templateType, units);
            templateInfos = null;
            // A cache hit returns without querying Teamcenter, and templateInfos stays null.
            if (!string.IsNullOrEmpty(defaultTemplateName)) return defaultTemplateName;

            defaultTemplateName = GetDefaultTemplateNameFromImportExportSettings(templateType);
            // An empty settings value falls back to the built-in name for this type and units.
            if (string.IsNullOrEmpty(defaultTemplateName)) defaultTemplateName = GetHardcodedDefaultTemplateName(templateType, units);

            try
            {
                var availableTemplates = fileNew.GetAvailableTemplates().Distinct().ToArray();
                if (availableTemplates == null || availableTemplates.Length == 0)
                {
                    MechatronicAddIn.ErrorHandlingService.Logger.Warn($"There is no available templates in Teamcenter");
                    return null;
                }

                // Info strings of non-blank templates whose units match the requested ones. These
                // strings carry the PN=, PRN= and RT= fields that
                // ParseTemplateNameFromTemplateInfo reads.
                var templates = fileNew.GetTemplates()?.Where(t => !t.IsBlank() && t.GetUnits() == units)?.Select(c => c.GetName())?.Distinct()?.ToArray();
                if (templates == null || templates.Length == 0)
                {
                    MechatronicAddIn.ErrorHandlingService.Logger.Warn($"There is no available templates with proper units in Teamcenter");
                    return null;
                }

                // Keeps only the info strings of the master-part-file type. All later matches are
                // checked against this list, so a template of another type is never chosen.
                templateInfos = templates.Where(p => p.Contains("AT=\"UG master part file\""))?.ToArray();
                if (templateInfos == null || templateInfos.Length == 0)
                {
                    MechatronicAddIn.ErrorHandlingService.Logger.Warn($"There is no available templates with proper units and type in Teamcenter");
                    LogTemplateInfos(templates);
                    return null;
                }

                // Substring match: the first available name that contains the preferred name is
                // taken. It must also start with DBPrfix and appear in at least one filtered info
                // string. A longer name that merely contains the preferred one also qualifies.
                string foundTempaletName = availableTemplates.FirstOrDefault(c => c.Contains(defaultTemplateName));
                if (!string.IsNullOrEmpty(foundTempaletName) && foundTempaletName.StartsWith(DBPrfix) && templateInfos.Any(t => t.Contains(defaultTemplateName)))
                {
                    SetSavedDefaultTemplate(templateType, units, foundTempaletName);
                    MechatronicAddIn.ErrorHandlingService.Logger.Info($"Found template in Teamcenter: {foundTempaletName}");
                    return foundTempaletName;
                }

                MechatronicAddIn.ErrorHandlingService.Logger.Debug($"There is no template '{defaultTemplateName}' in Teamcenter");

                // Second search: the first filtered info string whose part name starts with the
                // family prefix, for example "PN=assembly-" for assemblies.
                string startNameOfTemplate = string.Empty;
                switch (templateType)
                {
                    case TemplateManager.TemplateType.ModelTemplate: startNameOfTemplate = StartNameModelPrefix; break;
                    case TemplateManager.TemplateType.AssemblyTemplate: startNameOfTemplate = StartNameAssemblyPrefix; break;
                    case TemplateManager.TemplateType.NXSheetMetalTemplate: startNameOfTemplate = StartNameSheetMetalPrefix; break;
                }
                string stringToFound = $"PN={startNameOfTemplate}";
                string templateInfo = templateInfos.FirstOrDefault(c => c.Contains(stringToFound));
                if (templateInfo != null)
                {
                    foundTempaletName = ParseTemplateNameFromTemplateInfo(templateInfo);
                    // The parsed "name/presentation" pair is accepted only if the prefixed form
                    // exactly equals one of the available template names.
                    if (!string.IsNullOrEmpty(foundTempaletName) && availableTemplates.Any(t => t.Equals(DBPrfix + foundTempaletName)))
                    {
                        foundTempaletName = DBPrfix + foundTempaletName;
                        SetSavedDefaultTemplate(templateType, units, foundTempaletName);
                        MechatronicAddIn.ErrorHandlingService.Logger.Info($"Found template in Teamcenter: {foundTempaletName}");
                        return foundTempaletName;
                    }
                }
                else
                {
                    MechatronicAddIn.ErrorHandlingService.Logger.Warn($"There is no proper template in Teamcenter with name starting with '{startNameOfTemplate}'");
                }

                // On failure nothing is cached, and the filtered infos are logged to show what
                // Teamcenter offered.
                LogTemplateInfos(templateInfos);
                return null;
            }
            catch (NXException ex)
            {
                MechatronicAddIn.ErrorHandlingService.Logger.Error(
                    $"Can't get default template. Message: {ex.Message}; ErrorCode: {ex.ErrorCode}"
                );
                return null;
            }
        }

        /// <summary>
        /// A null result from the handler is replaced by a one-item placeholder array. Callers test
        /// with Any(), so a handler that returns null counts as an error and stops the operation.
        /// </summary>
        private static string[] GetErrorMessages(ErrorMessageHandler errorMessageHandler)
        {
            string[] errorMessages = errorMessageHandler.GetErrorMessages();
            return errorMessages == null ? new string[] { "Cannot get error messages." } : errorMessages;
        }

        /// <summary>
        /// Creates a part from a Teamcenter template. It resolves the folder, reads item type and
        /// template data from the mapping, builds a create builder and a FileNew, creates logical
        /// objects, writes attributes, creates specifications, then commits and saves. The order
        /// matters: attributes go onto the logical object before specifications are created, and
        /// both come before FileNew.Commit. Returns the part's JournalIdentifier, or null after
        /// logging at any failed step.
        /// </summary>
        private static string CreateNewPartAndReturnPath_NewWithTeamCenterTemplate(string folder, string modelName, ModelType modelType, ModelAttributesMapping attributesMapping, BoardComponentType boardComponentType = null, string subType = null)
        {
            NXOpen.Session session = Session.GetSession();
            NXOpen.PDM.PdmSession pdmSession = session.PdmSession;

            // Used only in log text. Only BoardAssembly is labelled "assembly" here, whatever
            // template family is actually used.
            string componentType = modelType == ModelType.BoardAssembly ? "assembly" : "part";

            MechatronicAddIn.ErrorHandlingService.Logger.Info($"Creating {componentType} '{modelName}' in '{folder}'");

            FileNew fileNew = null;
            string[] templateInfos = null;
            string templateFileName = "";
            string modelItemType = "";
            string templateName = "";
            string templatePresentationName = "";

            try
            {
                // An empty folder, or one whose tag cannot be found, is replaced by the default
                // projects folder instead of failing.
                if (string.IsNullOrEmpty(folder) || TeamCenterFileExtensions.FindFolderTagByPath(folder) == Tag.Null)
                {
                    MechatronicAddIn.ErrorHandlingService.LogWarning(
                        $"Cannot find Teamcenter folder '{folder}' to save {componentType} '{modelName}', saving to default folder '{TeamCenterFileExtensions.DefaultProjectsFolder}'",
                        LogEntry.LogType.Error
                    );
                    folder = TeamCenterFileExtensions.DefaultProjectsFolder;
                }

                // All four values come from the mapping file. An empty template file name makes
                // CreateFileNewObject search for a default template instead of checking a given
                // one.
                modelItemType = attributesMapping.GetItemType(modelType);
                templateName = attributesMapping.GetTemplateName(modelType);
                templatePresentationName = attributesMapping.GetTemplatePresentationName(modelType);
                templateFileName = attributesMapping.GetTemplateFileName(modelType);

                // The builder creates a master model of the mapped item type in the resolved
                // folder. It has to be configured before it is attached to the FileNew.
                PartOperationCreateBuilder partOperationCreateBuilder = session.PdmSession.CreateCreateOperationBuilder(PartOperationCreateBuilder.OperationType.Create);
                partOperationCreateBuilder.SetOperationSubType(PartOperationCreateBuilder.OperationSubType.Default);
                partOperationCreateBuilder.SetModelType("master");
                partOperationCreateBuilder.SetItemType(modelItemType);
                partOperationCreateBuilder.DefaultDestinationFolder = folder;

                fileNew = CreateFileNewObject(session, templateFileName, modelType, templateInfos, componentType, modelName, templateName, templatePresentationName, modelItemType);
                if (fileNew == null)
                {
                    return null;
                }

                // The builder is attached before its logical objects are created, and
                // FileNew.Commit later produces the part from this combined setup.
                fileNew.SetPartOperationCreateBuilder(partOperationCreateBuilder);

                partOperationCreateBuilder.CreateLogicalObjects(out LogicalObject[] logicalobjects);

                // An empty result stops creation. Everything after this uses the first logical
                // object only.
                if (logicalobjects != null && !logicalobjects.Any())
                {
                    MechatronicAddIn.ErrorHandlingService.LogError(
                        $"Cannot create {componentType} '{modelName}' in TeamCenter - failed to create logical objects",
                        null, LogEntry.LogType.Error
                    );
                    LogTemplateInfos(templateInfos);
                    return null;
                }

                // SetAttributes writes to the first user attribute source object, so an empty list
                // stops creation here.
                NXObject[] nXObjects = logicalobjects[0].GetUserAttributeSourceObjects();
                if (nXObjects != null && !nXObjects.Any())
                {
                    MechatronicAddIn.ErrorHandlingService.LogError(
                        $"Cannot create {componentType} '{modelName}' in TeamCenter - failed to get user attribute source objects",
                        null, LogEntry.LogType.Error
                    );
                    LogTemplateInfos(templateInfos);
                    return null;
                }

                // The attributes are chosen by model type plus the optional board component type
                // and sub type; SetAttributes adds DB_PART_NAME when the mapping lacks it.
                List<ModelAttributesMapping.Attribute> attributes = attributesMapping.GetAttributes(modelType, boardComponentType, subType);
                SetAttributes(logicalobjects, attributes, modelName, modelItemType);

                partOperationCreateBuilder.CreateSpecificationsForLogicalObjects(logicalobjects);
                var errorMessageHandler = partOperationCreateBuilder.GetErrorMessageHandler(true);
                if (GetErrorMessages(errorMessageHandler).Any())
                {
                    string msg = string.Join(", ", GetErrorMessages(errorMessageHandler));
                    MechatronicAddIn.ErrorHandlingService.LogError(
                        $"Cannot create {componentType} '{modelName}' in TeamCenter due errors with create specifications for logical objects: {msg}",
                        null, LogEntry.LogType.Error
                    );
                    LogTemplateInfos(templateInfos);
                    return null;
                }

                // Commit produces the part. It is saved without components and left open, which
                // lets CreatePart find it through FindPart.
                NXOpen.Part part = fileNew.Commit() as NXOpen.Part;
                part?.Save(NXOpen.BasePart.SaveComponents.False, NXOpen.BasePart.CloseAfterSave.False);

                // Errors reported after the commit still make this method return null, even though
                // the part may already have been created and saved.
                var errorMessageHandlerCommit = partOperationCreateBuilder.GetErrorMessageHandler(true);
                if (GetErrorMessages(errorMessageHandlerCommit).Any())
                {
                    string msg = string.Join(", ", GetErrorMessages(errorMessageHandlerCommit));
                    MechatronicAddIn.ErrorHandlingService.LogError(
                        $"Cannot create {componentType} '{modelName}' in TeamCenter due errors with commit: {msg}",
                        null, LogEntry.LogType.Error
                    );
                    LogTemplateInfos(templateInfos);
                    return null;
                }

                if (part == null)
                {
                    MechatronicAddIn.ErrorHandlingService.LogError(
                        $"Cannot create {componentType} '{modelName}' in TeamCenter - part was not created",
                        null, LogEntry.LogType.Error
                    );
                    LogTemplateInfos(templateInfos);
                    return null;
                }

                partOperationCreateBuilder.Destroy();

                // The journal identifier is returned as the path; it is the same key FindPart
                // compares against.
                string partLogicalObject = part.JournalIdentifier;

                MechatronicAddIn.ErrorHandlingService.Logger.Info($"{componentType} '{modelName}' was created ({partLogicalObject})");
                return partLogicalObject;

            }
            catch (NXException ex)
            {
                MechatronicAddIn.ErrorHandlingService.LogError(
                    $"Cannot create {componentType} '{modelName}' in TeamCenter with template '{templateFileName}' ItemType='{modelItemType}' TemplateName='{templateName}' TemplatePresentationName='{templatePresentationName}'. Refer to settings in file: {attributesMapping.MappingFilePath}",
                    ex, LogEntry.LogType.Error
                );
                LogTemplateInfos(templateInfos);
                return null;
            }
            finally
            {
                // Runs on every exit, including the early returns, so the FileNew is always
                // destroyed.
                fileNew?.Destroy();
            }
        }

        /// <summary>
        /// Creates and configures a FileNew for the template route. Units follow the metric
        /// setting. An empty template name is resolved through GetDefaultTemplate; a given name
        /// must exactly equal one of the available templates. Returns null when neither check
        /// passes.
        /// </summary>
        private static FileNew CreateFileNewObject(Session session, string templateFileName, ModelType modelType, string[] templateInfos, string componentType, string modelName, string applicationName, string templatePresentationName, string modelItemType)
        {
            Part.Units units = ImportExportSettings.IsMetricUnitsSystem() ? Part.Units.Millimeters : Part.Units.Inches;

            FileNew fileNew = session.Parts.FileNew();

            if (string.IsNullOrEmpty(templateFileName))
            {
                // get default template from fileNew
                TemplateManager.TemplateType templateType = ModelTypeToTemplateType(modelType);
                // The out argument goes to this method's own templateInfos parameter, which is
                // then used for the log call below.
                templateFileName = GetDefaultTemplate(fileNew, templateType, units, out templateInfos);
                if (string.IsNullOrEmpty(templateFileName))
                {
                    MechatronicAddIn.ErrorHandlingService.LogWarning(
                        $"Cannot find any Teamcenter template to create {componentType} '{modelName}'",
                        LogEntry.LogType.Error);
                    LogTemplateInfos(templateInfos);
                    return null;
                }
                else
                {
                    MechatronicAddIn.ErrorHandlingService.Logger.Info($"Teamcenter template '{templateFileName}' was found to create {componentType} '{modelName}'");
                }
            }
            else
            {
                // check if template with this name exists
                var availableTemplates = fileNew.GetAvailableTemplates().ToArray().Distinct();
                // An exact, case-sensitive match is required here, unlike the substring match used
                // in GetDefaultTemplate.
                if (!availableTemplates.Distinct().Any(c => c.Equals(templateFileName)))
                {
                    MechatronicAddIn.ErrorHandlingService.LogWarning($"There is no template '{templateFileName}' in Teamcenter");
                    return null;
                }
            }


            // The template name from the mapping is stored as ApplicationName. The part is created
            // as an item master with no master-model split, no alternate representation, and is
            // not made the displayed part.
            fileNew.TemplateFileName = templateFileName;
            fileNew.UseBlankTemplate = false;
            fileNew.ApplicationName = applicationName;
            fileNew.TemplatePresentationName = templatePresentationName;
            fileNew.ItemType = modelItemType;
            fileNew.RelationType = "master";
            fileNew.UsesMasterModel = "No";
            fileNew.TemplateType = FileNewTemplateType.Item;
            fileNew.Units = units;
            fileNew.Specialization = "";
            fileNew.SetCanCreateAltrep(false);
            fileNew.MakeDisplayedPart = false;
            fileNew.DisplayPartOption = DisplayPartOption.AllowAdditional;
            fileNew.MasterFileName = "";

            return fileNew;
        }

        /// <summary>
        /// Writes each mapped attribute onto the first user attribute source object of the first
        /// logical object, one builder per attribute. Values are parsed according to the declared
        /// type. A value that fails to parse or an NX error skips only that attribute. If no
        /// DB_PART_NAME attribute with the item type as category was created, one is added with the
        /// model name.
        /// </summary>
        private static void SetAttributes(LogicalObject[] logicalobjects, List<ModelAttributesMapping.Attribute> attributes, string modelName, string modelItemType)
        {
            Session session = Session.GetSession();

            bool isPartNameSetForModel = false;

            NXObject[] nXObjects = new NXObject[1];
            nXObjects[0] = logicalobjects[0].GetUserAttributeSourceObjects()[0];

            foreach (ModelAttributesMapping.Attribute attribute in attributes)
            {
                // The builder is destroyed in the finally block. The continue statements below
                // leave through that block too, so skipped attributes do not leave builders
                // behind.
                AttributePropertiesBuilder attributePropertiesBuilder = session.AttributeManager.CreateAttributePropertiesBuilder(null, nXObjects, AttributePropertiesBuilder.OperationType.None);
                try
                {
                    attributePropertiesBuilder.Title = attribute.Name;
                    attributePropertiesBuilder.Category = attribute.Category;

                    AttributePropertiesBuilder.DataTypeOptions attributeDataType = GetAttributeDataType(attribute.Type);
                    attributePropertiesBuilder.DataType = attributeDataType;

                    switch (attributeDataType)
                    {
                        case AttributePropertiesBuilder.DataTypeOptions.String:
                            attributePropertiesBuilder.StringValue = attribute.Value;
                            break;

                        // double.TryParse uses the current culture, so whether "1.5" or "1,5"
                        // parses depends on the machine's settings.
                        case AttributePropertiesBuilder.DataTypeOptions.Number:
                            if (!double.TryParse(attribute.Value, out double valueDouble))
                            {
                                LogAttributeValueFormatError(attribute, modelName);
                                continue;
                            }
                            attributePropertiesBuilder.NumberValue = valueDouble;
                            break;

                        case AttributePropertiesBuilder.DataTypeOptions.Integer:
                            if (!int.TryParse(attribute.Value, out int valueInt))
                            {
                                LogAttributeValueFormatError(attribute, modelName);
                                continue;
                            }
                            attributePropertiesBuilder.IntegerValue = valueInt;
                            break;

                        case AttributePropertiesBuilder.DataTypeOptions.Boolean:
                            // "True" in any letter case or "1" gives true; "False" in any letter
                            // case or "0" gives false. Anything else, such as "yes", is logged and
                            // skipped.
                            if (attribute.Value.Equals("True", StringComparison.OrdinalIgnoreCase) || attribute.Value.Equals("1"))
                            {
                                attributePropertiesBuilder.BooleanValue = AttributePropertiesBuilder.BooleanValueOptions.True;
                            }
                            else if (attribute.Value.Equals("False", StringComparison.OrdinalIgnoreCase) || attribute.Value.Equals("0"))
                            {
                                attributePropertiesBuilder.BooleanValue = AttributePropertiesBuilder.BooleanValueOptions.False;
                            }
                            else
                            {
                                LogAttributeValueFormatError(attribute, modelName);
                                continue;
                            }
                            break;

                        case AttributePropertiesBuilder.DataTypeOptions.Date:
                            // Parsed with the current culture. Month and day are stored as
                            // zero-based enum values: month 3, day 15 become MonthOfYear value 2
                            // and DayOfMonth value 14. The time is set from TimeOfDay as text,
                            // such as "14:30:00".
                            if (!DateTime.TryParse(attribute.Value, out DateTime dateTime))
                            {
                                LogAttributeValueFormatError(attribute, modelName);
                                continue;
                            }
                            DateItemBuilder dateBuilder = attributePropertiesBuilder.DateValue.DateItem;
                            dateBuilder.Year = dateTime.Year.ToString();
                            dateBuilder.Month = (DateItemBuilder.MonthOfYear)(dateTime.Month - 1);
                            dateBuilder.Day = (DateItemBuilder.DayOfMonth)(dateTime.Day - 1);
                            dateBuilder.Time = dateTime.TimeOfDay.ToString();
                            break;
                    }

                    attributePropertiesBuilder.CreateAttribute();

                    // Marked only after CreateAttribute succeeds and only when the category equals
                    // the item type. A failed write or a different category still triggers the
                    // fallback below.
                    if (attribute.Name == "DB_PART_NAME" && attribute.Category == modelItemType)
                    {
                        isPartNameSetForModel = true;
                    }
                }
                catch (NXException ex)
                {
                    string message = $"Cannot set attribute '{attribute.Name}' (Category='{attribute.Category}' Type='{attribute.Type}' Value='{attribute.Value}') for '{modelName}' in TeamCenter.";
                    // Only for this one error code is the NX message appended to the text; for all
                    // codes the exception itself is passed to the logger.
                    if (ex.ErrorCode == 940731)
                    {
                        message += $"\r\n{ex.Message}";
                    }
                    MechatronicAddIn.ErrorHandlingService.LogError(message, ex, LogEntry.LogType.Error);
                }
                finally
                {
                    attributePropertiesBuilder.Destroy();
                }
            }

            // Guarantees a part name: when the mapping did not set it, DB_PART_NAME in the
            // item-type category is set to the model name.
            if (!isPartNameSetForModel)
            {
                AttributePropertiesBuilder attributePropertiesBuilderForPartName = session.AttributeManager.CreateAttributePropertiesBuilder(null, nXObjects, AttributePropertiesBuilder.OperationType.None);
                try
                {
                    attributePropertiesBuilderForPartName.Title = "DB_PART_NAME";
                    attributePropertiesBuilderForPartName.Category = modelItemType;
                    attributePropertiesBuilderForPartName.StringValue = modelName;
                    attributePropertiesBuilderForPartName.CreateAttribute();
                }
                catch (NXException ex)
                {
                    MechatronicAddIn.ErrorHandlingService.LogError($"Cannot set attribute 'DB_PART_NAME' for '{modelName}' in TeamCenter", ex, LogEntry.LogType.Error);
                }
                finally
                {
                    attributePropertiesBuilderForPartName.Destroy();
                }
            }
        }

        private static void LogAttributeValueFormatError(ModelAttributesMapping.Attribute attribute, string modelName)
        {
            MechatronicAddIn.ErrorHandlingService.LogError(
                $"Cannot set attribute '{attribute.Name}' (Category='{attribute.Category}' Type='{attribute.Type}' Value='{attribute.Value}') for '{modelName}' in TeamCenter, value format is invalid",
                null, LogEntry.LogType.Error);
        }

        /// <summary>
        /// Case-insensitive mapping: "Number" or "Double" gives Number, and "Integer", "Boolean"
        /// and "Date" give their own types. Any other text, including "String", gives String.
        /// </summary>
        private static AttributePropertiesBuilder.DataTypeOptions GetAttributeDataType(string attributeType)
        {
            if (attributeType.Equals("Number", StringComparison.OrdinalIgnoreCase) || attributeType.Equals("Double", StringComparison.OrdinalIgnoreCase))
                return AttributePropertiesBuilder.DataTypeOptions.Number;
            if (attributeType.Equals("Integer", StringComparison.OrdinalIgnoreCase))
                return AttributePropertiesBuilder.DataTypeOptions.Integer;
            if (attributeType.Equals("Boolean", StringComparison.OrdinalIgnoreCase))
                return AttributePropertiesBuilder.DataTypeOptions.Boolean;
            if (attributeType.Equals("Date", StringComparison.OrdinalIgnoreCase))
                return AttributePropertiesBuilder.DataTypeOptions.Date;
            return AttributePropertiesBuilder.DataTypeOptions.String;
        }

        /// <summary>
        /// Reads the session's default template file name for the family; an unhandled family gives
        /// an empty string, which the caller reports as missing.
        /// </summary>
        private static string GetDefaultTemplateFromTemplateManager(TemplateManager.TemplateType templateType)
        {
            TemplateManager templateManager = TemplateManager.GetInstance();
            switch (templateType)
            {
                case TemplateManager.TemplateType.AssemblyTemplate: return templateManager.DefaultAssemblyTemplate;
                case TemplateManager.TemplateType.ModelTemplate: return templateManager.DefaultModelTemplate;
                case TemplateManager.TemplateType.NXSheetMetalTemplate: return templateManager.DefaultSheetMetalTemplate;
            }
            return string.Empty;
        }

        /// <summary>
        /// Creates a part by importing the local default template file into Teamcenter under the
        /// model name. Steps: check the template file, configure the import, add the file, create
        /// logical objects, set the destination folder attribute, validate, create specifications
        /// and commit. The new part's path is then read from the import log file. Each error check
        /// returns null after logging. The temporary log file is deleted on every exit.
        /// </summary>
        private static string CreateNewPartAndReturnPath_ImportTemplateToTeamCenter(string folder, string modelName, TemplateManager.TemplateType templateType)
        {
            Session session = Session.GetSession();
            NXOpen.PDM.PdmSession pdmSession = session.PdmSession;

            bool isAssembly = templateType == TemplateManager.TemplateType.AssemblyTemplate;
            string componentType = isAssembly ? "assembly" : "part";

            // The import writes its log to this temporary file; it is the only place the created
            // part's path is read from.
            string operationLogFile = TeamCenterFileExtensions.GetTempFileForOperationImportBuilderLog();
            try
            {
                string templatesFolder = TemplateManager.TemplatesFolder;
                if (string.IsNullOrEmpty(templatesFolder))
                {
                    MechatronicAddIn.ErrorHandlingService.LogError(
                        $"Cannot create {componentType} '{modelName}' in TeamCenter: cannot find templates",
                        null, LogEntry.LogType.Error
                    );
                    return null;
                }

                string templateFileName = GetDefaultTemplateFromTemplateManager(templateType);
                if (string.IsNullOrEmpty(templateFileName))
                {
                    MechatronicAddIn.ErrorHandlingService.LogError(
                        $"Cannot create {componentType} '{modelName}' in TeamCenter: cannot find default template for {(isAssembly ? "assembly" : "part")}",
                        null, LogEntry.LogType.Error
                    );
                    return null;
                }

                // The default template name from the template manager is resolved against the
                // templates folder and must exist on disk.
                string templatePath = Path.Combine(templatesFolder, templateFileName);
                if (!File.Exists(templatePath))
                {
                    MechatronicAddIn.ErrorHandlingService.LogError(
                        $"Cannot create {componentType} '{modelName}' in TeamCenter: cannot find default template '{templatePath}' for {(isAssembly ? "assembly" : "part")}",
                        null, LogEntry.LogType.Error
                    );
                    return null;
                }

                MechatronicAddIn.ErrorHandlingService.Logger.Info($"Creating {componentType} '{modelName}' in '{folder}', importing local template '{templatePath}' to Teamcenter");

                // The import converts the file into a master of type Item under the model name.
                // Number, revision and description are given as ${...} expressions, and alternate
                // IDs are not assigned.
                var importOperationBuilder = pdmSession.CreateImportOperationBuilder();
                importOperationBuilder.OutputLogFile = operationLogFile;

                importOperationBuilder.DefaultDestinationFolder = folder;
                importOperationBuilder.CheckoutOption = PartOperationImportBuilder.CheckoutOptionType.ConvertToMaster;
                importOperationBuilder.DefaultItemType = "Item";
                importOperationBuilder.ConversionType = PartOperationImportBuilder.ConversionRule.AllPartTypes;
                importOperationBuilder.NumberAttr = "${DB_PART_NO}";
                importOperationBuilder.RevisionAttr = "${DB_PART_REV}";
                importOperationBuilder.DefaultName = modelName;
                importOperationBuilder.DefaultDescription = "${DB_PART_DESC}";
                importOperationBuilder.DefaultAction = PartOperationImportBuilder.ExistingPartAction.Choose;
                importOperationBuilder.AssignAlternateIds = false;

                string path = templatePath;
                string[] paths = new[] { path };
                string[] error = null;
                // Problems adding the file are returned through the ref array, not thrown.
                importOperationBuilder.AddParts(paths, ref error);

                if (error.Any())
                {
                    string msg = string.Join(", ", error);
                    MechatronicAddIn.ErrorHandlingService.LogError(
                        $"Cannot create {componentType} '{modelName}' in TeamCenter due errors with adding part '{paths.First()}': {msg}",
                        null, LogEntry.LogType.Error
                    );
                    return null;
                }

                importOperationBuilder.CreateLogicalObjects(out LogicalObject[] logicalobjects);

                var errorMessageHandlerLogicalObjects = importOperationBuilder.GetErrorMessageHandler(true);
                if (GetErrorMessages(errorMessageHandlerLogicalObjects).Any())
                {
                    string msg = string.Join(", ", GetErrorMessages(errorMessageHandlerLogicalObjects));
                    MechatronicAddIn.ErrorHandlingService.LogError(
                        $"Cannot create {componentType} '{modelName}' in TeamCenter due errors with creating logical objects: {msg}",
                        null, LogEntry.LogType.Error
                    );
                    return null;
                }

                if (logicalobjects != null && !logicalobjects.Any())
                {
                    MechatronicAddIn.ErrorHandlingService.LogError(
                        $"Cannot create {componentType} '{modelName}' in TeamCenter - failed to create logical objects",
                        null, LogEntry.LogType.Error
                    );
                    return null;
                }

                // Only the first logical object, the imported template file, is used from here on.
                var part = logicalobjects[0] as NativePartLogicalObject;

                var userAttributesSourceObjects = part.GetUserAttributeSourceObjects();
                if (userAttributesSourceObjects != null && !userAttributesSourceObjects.Any())
                {
                    MechatronicAddIn.ErrorHandlingService.LogError(
                        $"Cannot create {componentType} '{modelName}' in TeamCenter - failed to get user attribute source objects",
                        null, LogEntry.LogType.Error
                    );
                    return null;
                }

                // Teamcenter information is updated for the logical object before the destination
                // folder attribute is written and the objects are validated.
                importOperationBuilder.UpdateTeamcenterInformation(new LogicalObject[] { part });
                part.GetUserAttributeSourceObjects();

                var tcin_import_destination_folder = session.AttributeManager.CreateAttributePropertiesBuilder(null, new NXObject[] { }, AttributePropertiesBuilder.OperationType.None) as AttributePropertiesBuilder;
                tcin_import_destination_folder.SetAttributeObjects(new NXObject[] { });
                tcin_import_destination_folder.SetAttributeObjects(new NXObject[] { userAttributesSourceObjects[0] });
                tcin_import_destination_folder.Title = "TCIN_IMPORT_DESTINATION_FOLDER";
                tcin_import_destination_folder.Category = "Defaults Override";

                // The destination folder reaches Teamcenter as a string attribute named
                // TCIN_IMPORT_DESTINATION_FOLDER in the "Defaults Override" category, written on
                // the first user attribute source object and holding the folder path.
                var partOperationAttributePropertiesBuilder = pdmSession.CreatePartOperationAttributePropertiesBuilder(new NXObject[] { });
                partOperationAttributePropertiesBuilder.SetAttributeObjects(new NXObject[] { userAttributesSourceObjects[0] });
                partOperationAttributePropertiesBuilder.Title = "TCIN_IMPORT_DESTINATION_FOLDER";
                partOperationAttributePropertiesBuilder.Category = "Defaults Override";
                partOperationAttributePropertiesBuilder.DataType = AttributePropertiesBuilder.DataTypeOptions.String;
                partOperationAttributePropertiesBuilder.StringValue = folder;
                partOperationAttributePropertiesBuilder.CreateOrModifyAttribute();

                partOperationAttributePropertiesBuilder.Destroy();

                // Validation runs after the folder attribute is written, so the validation sees
                // the folder override.
                importOperationBuilder.ValidateLogicalObjects();
                var errorMessageHandlerValidate = importOperationBuilder.GetErrorMessageHandler(true);
                if (GetErrorMessages(errorMessageHandlerValidate).Any())
                {
                    string msg = string.Join(", ", GetErrorMessages(errorMessageHandlerValidate));
                    MechatronicAddIn.ErrorHandlingService.LogError(
                        $"Cannot create {componentType} '{modelName}' in TeamCenter due errors with validating logical objects: {msg}",
                        null, LogEntry.LogType.Error
                    );
                    return null;
                }

                importOperationBuilder.CreateSpecificationsForLogicalObjects(new LogicalObject[] { part });

                bool assignAlternateIds = importOperationBuilder.AssignAlternateIds;

                // Commit errors are read from the handler afterwards rather than thrown, so they
                // have to be checked explicitly.
                importOperationBuilder.Commit();

                var errorMessageHandlerCommit = importOperationBuilder.GetErrorMessageHandler(true);
                if (GetErrorMessages(errorMessageHandlerCommit).Any())
                {
                    string msg = string.Join(", ", GetErrorMessages(errorMessageHandlerCommit));
                    MechatronicAddIn.ErrorHandlingService.LogError(
                        $"Cannot create {componentType} '{modelName}' in TeamCenter due errors with commit: {msg}",
                        null, LogEntry.LogType.Error
                    );
                    return null;
                }
                importOperationBuilder.Destroy();

                tcin_import_destination_folder.Destroy();

                // The path of the new part is parsed from the import log. When none is found, the
                // whole log is written to the error log to show what the import reported.
                string partPath = TeamCenterFileExtensions.GetPartPathByOperationImportBuilderLog(operationLogFile);
                if (string.IsNullOrEmpty(partPath))
                {
                    MechatronicAddIn.ErrorHandlingService.LogError(
                        $"Cannot create {componentType} '{modelName}' in TeamCenter",
                        null, LogEntry.LogType.Error
                    );
                    MechatronicAddIn.ErrorHandlingService.Logger.Error($"Log for '{modelName}' creating in TeamCenter does not contain Clone_Name: {Environment.NewLine} {File.ReadAllText(operationLogFile)}");
                    return null;
                }

                MechatronicAddIn.ErrorHandlingService.Logger.Info($"{componentType} '{modelName}' was created ({partPath})");
                return partPath;
            }
            catch (NXException ex)
            {
                MechatronicAddIn.ErrorHandlingService.LogError(
                    $"Cannot create {componentType} '{modelName}' in TeamCenter",
                    ex, LogEntry.LogType.Error
                );
                return null;
            }
            finally
            {
                // Cleanup of the temporary log runs even after failures. A failed delete is only
                // logged, so it cannot replace the method's result.
                try
                {
                    if (File.Exists(operationLogFile))
                    {
                        File.Delete(operationLogFile);
                    }
                }
                catch (Exception e)
                {
                    MechatronicAddIn.ErrorHandlingService.Logger.Error(e, $"Cannot delete log file: {operationLogFile}");
                }
            }
        }
    }

}
