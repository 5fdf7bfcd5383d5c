/*
 * Reads an XML mapping file once, at construction, and keeps one part-definition template for each
 * ModelType whose value name appears as an element in the file. The public getters look up a
 * template by model type and fall back to built-in defaults when it is absent. Each lookup logs
 * the template's stored warnings and errors again. GetAttributes copies a template's parameter
 * list and expands {keyword} placeholders in each value from the project name, the current design
 * variant, or the supplied component type and subtype. A flag on the ComponentPart element tells
 * callers whether components without DMS models may be ignored.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;

namespace Melnotro.Designer.Mcad.NXAddIn.Mapping
{
    /// <summary>
    /// Holds the owner's properties for placeholder expansion and the parsed templates; both are
    /// fixed after construction.
    /// </summary>
    public class ModelAttributesMapping
    {
        public const string TeamCenterPartDefaultItemType = "Item";
        public const string AssemblyTemplateName = "AssemblyTemplate";
        public const string ModelTemplateName = "ModelTemplate";
        public const string SheeMetalTemplateName = "NXSheetMetalTemplate";

        public const string AssemblyTemplatePresentationName = "Assembly";
        public const string ModelTemplatePresentationName = "Model";
        public const string SheetMetalTemplatePresentationName = "Sheet Metal";

        /// <summary>
        /// Looked up in the add-in assembly's directory, not in the project folder.
        /// </summary>
        private const string TemplateParametersMappingFilename = "template_parameters_mapping.xml";
        private const string IgnoreComponentsMissingInDMSName = "IgnoreComponentsMissingInDMS";
        private readonly IWithProperties withProperties;
        private readonly string projectName;
        private readonly Dictionary<ModelType, PartDefinitonTemplate> templates;
        /// <summary>
        /// Stays false unless the file loads and its ComponentPart element sets the flag.
        /// </summary>
        public bool IgnoreComponentsWithoutDmsModels { get; private set; }

        public string MappingFilePath { get; }

        /// <summary>
        /// One name, category, type and value entry. GetAttributes builds new instances, so
        /// changing them does not alter the stored template.
        /// </summary>
        public class Attribute
        {
            public Attribute(string name, string category, string type, string value)
            {
                Name = name;
                Category = category;
                Type = type;
                Value = value;
            }


            public string Name
            {
                get; set;
            }

            public string Category
            {
                get; set;
            }

            public string Type
            {
                get; set;
            }

            public string Value
            {
                get; set;
            }
        }
        /// <summary>
        /// Parsing happens here, so later edits to the file are not seen by this instance.
        /// </summary>
        public ModelAttributesMapping(string projectName, IWithProperties withProperties)
        {
            this.withProperties = withProperties;
            this.projectName = projectName;
            MappingFilePath = Path.Combine(MechatronicAddIn.AssemblyDirectory, TemplateParametersMappingFilename);
            templates = GetTemplates();
        }

        /// <summary>
        /// Without a template the item type falls back to "Item".
        /// </summary>
        public string GetItemType(ModelType type)
        {
            PartDefinitonTemplate templ = GetTemplate(type);
            if (templ == null)
                return TeamCenterPartDefaultItemType;

            return templ.ItemType;
        }

        /// <summary>
        /// Without a template, BoardAssembly maps to AssemblyTemplate and every other type maps to
        /// ModelTemplate; the presentation name below follows the same rule.
        /// </summary>
        public string GetTemplateName(ModelType type)
        {
            PartDefinitonTemplate templ = GetTemplate(type);
            if (templ == null)
            {
                if (type == ModelType.BoardAssembly)
                    return AssemblyTemplateName;
                return ModelTemplateName;
            }

            return templ.TemplateName;
        }

        public string GetTemplatePresentationName(ModelType type)
        {
            PartDefinitonTemplate templ = GetTemplate(type);
            if (templ == null)
            {
                if (type == ModelType.BoardAssembly)
                    return AssemblyTemplatePresentationName;
                return ModelTemplatePresentationName;
            }

            return templ.TemplatePresentationName;
        }

        /// <summary>
        /// Unlike the other getters this has no fallback. It returns null when the template or its
        /// TemplateFileName element is missing.
        /// </summary>
        public string GetTemplateFileName(ModelType type)
        {
            return GetTemplate(type)?.TemplateFilename;
        }

        /// <summary>
        /// Returns an empty list when no template exists. Values are expanded with the given
        /// component type and subtype. With ctype null, each ComponentParam_ placeholder logs a
        /// warning and expands to nothing.
        /// </summary>
        public List<Attribute> GetAttributes(ModelType type, Mechatronic.Contracts.BoardComponentType ctype = null, string subtype = null)
        {
            var attrs = new List<Attribute>();
            PartDefinitonTemplate templ = GetTemplate(type);
            if (templ == null)
                return attrs;

            foreach (Attribute templAttr in templ.Attributes)
            {
                string value = ReplaceVariables(templAttr.Value, ctype, subtype);
                var attr = new Attribute(templAttr.Name, templAttr.Category, templAttr.Type, value);
                attrs.Add(attr);
            }

            return attrs;
        }

        /// <summary>
        /// A missing file yields an empty dictionary, so every getter falls back to defaults. A
        /// read or parse failure is logged and returns whatever templates were added before it.
        /// IgnoreComponentsWithoutDmsModels then stays false.
        /// </summary>
        private Dictionary<ModelType, PartDefinitonTemplate> GetTemplates()
        {
            var templs = new Dictionary<ModelType, PartDefinitonTemplate>();

            if (!File.Exists(MappingFilePath))
            {
                MechatronicAddIn.ErrorHandlingService.LogWarning($"Cannot find file for parameters mapping: {MappingFilePath}");
                return templs;
            }

            try
            {
                var doc = new XmlDocument();
                doc.Load(MappingFilePath);
                XmlElement docElement = doc.DocumentElement;
                // Each ModelType value name is the XML element name; for example, the
                // BoardAssembly template is read from a BoardAssembly element.
                foreach (ModelType type in Enum.GetValues(typeof(ModelType)))
                {
                    var templ = LoadTemplateByNodeName(docElement, type.ToString());
                    if (templ != null)
                        templs[type] = templ;
                }

                IgnoreComponentsWithoutDmsModels = GetIgnoreComponentsWithoutDmsModels(docElement);
            }
            catch (Exception ex)
            {
                MechatronicAddIn.ErrorHandlingService.LogError("Cannot read file for parameters mapping: " + MappingFilePath, ex);
            }

            return templs;
        }

        /// <summary>
        /// Warnings and Errors are collected while parsing and logged only when GetTemplate
        /// retrieves the template.
        /// </summary>
        private class PartDefinitonTemplate
        {
            public string TemplateFilename { get; set; }
            public string TemplateName { get; set; }
            public string TemplatePresentationName { get; set; }
            public string ItemType { get; set; }
            public List<Attribute> Attributes { get; set; }
            public List<string> Warnings { get; set; }
            public List<string> Errors { get; set; }
        }

        private PartDefinitonTemplate LoadTemplateByNodeName(XmlElement docElement, string nodeName)
        {
            // GetElementsByTagName searches the whole document, so a matching element at any depth
            // counts. When there are several, only the first in document order is used.
            XmlNodeList lst = docElement.GetElementsByTagName(nodeName);
            if (lst.Count == 0)
            {
                return null;
            }

            List<string> warnings = new List<string>();
            List<string> errors = new List<string>();

            if (lst.Count > 1)
            {
                warnings.Add("Wrong file format for parameters mapping, there is more than one '" + nodeName + "' node, using first one: " + MappingFilePath);
            }

            XmlNode node = lst[0];
            string templFile = node.SelectSingleNode("TemplateFileName")?.InnerText;
            string templName = node.Attributes["TemplateName"]?.Value;
            // Each missing required attribute is recorded as an error and replaced by the same
            // default the public getters use when no template exists.
            if (string.IsNullOrEmpty(templName))
            {
                errors.Add(string.Format(Properties.LocalizedStrings.MessageWrongParametersMappingFileFormatNoAttribute012, "TemplateName", nodeName, MappingFilePath));
                templName = nodeName.Equals(ModelType.BoardAssembly.ToString()) ? AssemblyTemplateName : ModelTemplateName;
            }

            string templPresName = node.Attributes["TemplatePresentationName"]?.Value;
            if (string.IsNullOrEmpty(templPresName))
            {
                errors.Add(string.Format(Properties.LocalizedStrings.MessageWrongParametersMappingFileFormatNoAttribute012, "TemplatePresentationName", nodeName, MappingFilePath));
                templPresName = nodeName.Equals(ModelType.BoardAssembly.ToString()) ? AssemblyTemplatePresentationName : ModelTemplatePresentationName;
            }

            string itemType = node.Attributes["ItemType"]?.Value;
            if (string.IsNullOrEmpty(itemType))
            {
                errors.Add(string.Format(Properties.LocalizedStrings.MessageWrongParametersMappingFileFormatNoAttribute012, "ItemType", nodeName, MappingFilePath));
                itemType = TeamCenterPartDefaultItemType;
            }

            // Param children of AttributesTemplate become attributes in file order.
            lst = node.SelectNodes("AttributesTemplate/Param");
            List<Attribute> attrs = new List<Attribute>();
            for (int i = 0; i < lst.Count; i++)
            {
                string name = lst[i].Attributes["Name"]?.Value;
                // A Param without a Name is skipped entirely. Other missing fields get defaults:
                // Category "Item" and Type "String".
                if (string.IsNullOrEmpty(name))
                {
                    warnings.Add("Wrong file format for parameters mapping, there is missing 'Name' attribute for 'Param' item in template '" + templName + "': " + MappingFilePath);
                    continue;
                }

                string category = lst[i].Attributes["Category"]?.Value;
                if (string.IsNullOrEmpty(category))
                {
                    warnings.Add("Wrong file format for parameters mapping, there is missing 'Category' attribute for 'Param' item in template '" + templName + "': " + MappingFilePath);
                    category = TeamCenterPartDefaultItemType;
                }

                string type = lst[i].Attributes["Type"]?.Value;
                if (string.IsNullOrEmpty(type))
                {
                    warnings.Add("Wrong file format for parameters mapping, there is missing 'Type' attribute for 'Param' item in template '" + templName + "': " + MappingFilePath);
                    type = "String";
                }

                string value = lst[i].Attributes["Value"]?.Value;
                // Only an absent Value counts as missing. Value="" is kept as an empty value
                // without a warning.
                if (value == null)
                {
                    warnings.Add("Wrong file format for parameters mapping, there is missing 'Value' attribute for 'Param' item in template '" + templName + "': " + MappingFilePath);
                    value = "";
                }

                attrs.Add(new Attribute(name, category, type, value));
            }

            return new PartDefinitonTemplate
            {
                TemplateFilename = templFile,
                TemplateName = templName,
                TemplatePresentationName = templPresName,
                ItemType = itemType,
                Attributes = attrs,
                Warnings = warnings,
                Errors = errors
            };
        }

        /// <summary>
        /// Reads IgnoreComponentsMissingInDMS from the first ComponentPart element. "1", or "yes"
        /// or "true" in any letter case, means true. Any other value, or an absent attribute or
        /// element, means false.
        /// </summary>
        private bool GetIgnoreComponentsWithoutDmsModels(XmlElement docElement)
        {
            XmlNodeList lst = docElement.GetElementsByTagName(nameof(ModelType.ComponentPart));
            if (lst.Count == 0)
            {
                return false;
            }

            string ignore = lst[0].Attributes[IgnoreComponentsMissingInDMSName]?.Value;
            return !string.IsNullOrEmpty(ignore)
                   && (ignore == "1" || ignore.Equals("Yes", StringComparison.InvariantCultureIgnoreCase)
                       || ignore.Equals("True", StringComparison.InvariantCultureIgnoreCase));
        }

        /// <summary>
        /// A type absent from the file logs an error and returns null on every call. A template
        /// that is present logs its stored warnings and errors each time it is fetched, so repeated
        /// lookups repeat the messages.
        /// </summary>
        private PartDefinitonTemplate GetTemplate(ModelType type)
        {
            if (!templates.TryGetValue(type, out PartDefinitonTemplate templ))
            {
                MechatronicAddIn.ErrorHandlingService.LogError($"File for parameters mapping {MappingFilePath} does not contain node '{type}'.");
                return null;
            }

            templ.Warnings.ForEach(w => MechatronicAddIn.ErrorHandlingService.LogWarning(w));
            templ.Errors.ForEach(w => MechatronicAddIn.ErrorHandlingService.LogError(w));
            return templ;
        }

        /// <summary>
        /// Properties are name/value tuples. The first entry with a matching name wins, and null
        /// means not found.
        /// </summary>
        private string GetProjectParamValue(string paramName)
        {
            return withProperties.Properties.FirstOrDefault(p => p.Item1 == paramName)?.Item2;
        }

        /// <summary>
        /// Searches only the variant whose Name equals the design's current variant name. Returns
        /// null if the owner is not IDesignData or no such variant or property exists.
        /// </summary>
        private string GetVariantParamValue(string paramName)
        {
            var designData = withProperties as IDesignData;
            if (designData != null)
                return designData.Variants?.Variants?.FirstOrDefault(v => v.Name == designData.DesignVariantName)?.Properties.FirstOrDefault(p => p.Item1 == paramName)?.Item2;
            return null;
        }

        private string GetComponentParamValue(string paramName, BoardComponentType ctype)
        {
            if (ctype == null)
                return null;
            return ctype.Properties.FirstOrDefault(p => p.Item1 == paramName)?.Item2;
        }

        /// <summary>
        /// Resolves one placeholder name. ProjectName, VariantName and SubType are fixed keywords.
        /// Any other name is split at its first underscore, so ComponentParam_Part_No gives prefix
        /// ComponentParam and name Part_No. A null result means not found and is dropped by the
        /// caller. An unknown prefix, or an underscore at the very start or end, returns
        /// &lt;UNSUPPORTED keyword&gt;.
        /// </summary>
        private string ReplaceKeyWord(string keyword, BoardComponentType ctype = null, string subtype = null)
        {
            if (keyword == "ProjectName")
                return projectName;

            if (keyword == "VariantName")
            {
                // VariantName expands to an empty string when the owner carries no design data.
                if (!(withProperties is IDesignData designData))
                    return string.Empty;
                return designData.DesignVariantName;
            }

            if (keyword == "SubType")
            {
                return subtype;
            }

            int underInd;
            underInd = keyword.IndexOf('_');
            if (underInd > 0 && underInd < keyword.Length - 1)
            {
                string prefix = keyword.Substring(0, underInd);
                // underInd is advanced past the underscore before Substring reads it, so the name
                // starts after the separator and runs to the end.
                string name = keyword.Substring(++underInd, keyword.Length - underInd);
                if (prefix.Equals("ProjectParam"))
                {
                    string paramValue = GetProjectParamValue(name);
                    if (paramValue == null)
                    {
                        MechatronicAddIn.ErrorHandlingService.LogWarning("Cannot find project parameter '" + name + "' for attribute mapping");
                    }
                    return paramValue;
                }
                else if (prefix.Equals("VariantParam"))
                {
                    string paramValue = GetVariantParamValue(name);
                    if (paramValue == null)
                    {
                        MechatronicAddIn.ErrorHandlingService.LogWarning("Cannot find variant parameter '" + name + "' for attribute mapping");
                    }
                    return paramValue;
                }
                else if (prefix.Equals("ComponentParam"))
                {
                    string paramValue = GetComponentParamValue(name, ctype);
                    if (paramValue == null)
                    {
                        MechatronicAddIn.ErrorHandlingService.LogWarning("Cannot find component parameter '" + name + "' for attribute mapping");
                    }
                    return paramValue;
                }
            }

            return "<UNSUPPORTED " + keyword + ">";
        }

        /// <summary>
        /// Copies the text up to each '{', resolves the space-trimmed name up to the next '}',
        /// appends the result, and continues with the rest. Example: "{ProjectName}-{
        /// VariantParam_Rev }" with project P1 and variant property Rev=B gives "P1-B". If Rev is
        /// not found it contributes nothing, leaving "P1-".
        /// </summary>
        private string ReplaceVariables(string template, BoardComponentType ctype = null, string subtype = null)
        {
            int varB = template.IndexOf("{");
            if (varB == -1)
                return template; // no variables to be replaced found

            string result = "";
            while (varB != -1)
            {
                result += template.Substring(0, varB);
                int varE = template.IndexOf("}", varB);
                // Only spaces are trimmed from the name, so other whitespace inside the braces
                // makes the keyword unsupported.
                string varName = template.Substring(varB + 1, varE - varB - 1).Trim(' ');
                string replacedVarName = ReplaceKeyWord(varName, ctype, subtype);
                if (replacedVarName != null)
                    result += replacedVarName;

                template = template.Substring(varE + 1);
                varB = template.IndexOf("{");
                // When no further '{' remains, the leftover text is appended and the loop ends.
                if (varB == -1)
                {
                    result += template;
                    break;
                }
            }

            return result;
        }
    }
}
