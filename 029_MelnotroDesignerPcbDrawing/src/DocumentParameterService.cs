/*
 * Expands parameter references in drawing text, replacing a name prefixed with the delimiter by a
 * value looked up for a document, page or view item. ProcessParameters gathers candidate names
 * from the document's own parameters, the project and PCB parameter lists and the item.
 * InternalProcessParameters then substitutes them, asking GetParameterValue for each value.
 * GetParameterValue tries built-in computed names first, then stored document values, version
 * control revisions, project and PCB parameters, and finally the item itself. A fixed table of
 * predefined system parameters, built once per instance, seeds a document's parameter list and
 * decides which entries SmartCopyParameterList treats as system ones.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Board.DataRetreival;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Interfaces.Board;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.BillOfMaterials;
using EDP;
using DXP;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace Melnotro.Designer.PcbDrawing
{
    /// <summary>
    /// Exported to MEF as IDocumentParameterService. The imported fields are filled by composition
    /// after the constructor has run, so the constructor touches only the predefined table.
    /// </summary>
    [Export(typeof(IDocumentParameterService))]
    internal class DocumentParameterService : IDocumentParameterService
    {
        /// <summary>
        /// Prefix that marks a parameter reference in text: "=SheetTotal" is replaced by the page
        /// count, while an equals sign not followed by a listed name stays as it is.
        /// </summary>
        public const string ParamDelimiter = "=";


        /// <summary>
        /// Set by MEF composition and used without null checks, so methods that reach these fields
        /// need a composed instance.
        /// </summary>
        [Import] private IBoardDiscoveryService boardDiscoveryService;
        [Import] private IMeasurementUnitsService measurementUnitsService;
        [Import] private IUiService uiService;

        /// <summary>
        /// Predefined system parameters keyed by name, each with a null value, filled once by the
        /// constructor and afterwards only read. Its keys decide which entries
        /// SmartCopyParameterList marks as system, and its values are the templates cloned into
        /// documents.
        /// </summary>
        private readonly Dictionary<string, DrawingDocumentParameter> predefinedParameters = new Dictionary<string, DrawingDocumentParameter>();

        /// <summary>
        /// Names handled by ResolveVcsParameter. GetParameterValue checks this list only after the
        /// document's own non-empty value for the name, so a stored value takes precedence.
        /// </summary>
        private static readonly string[] vcsParameters = new []
        {
            "VersionControl_RevNumber",
            "VersionControl_RevNumberShort",
            "VersionControl_PrjFolderRevNumber",
            "VersionControl_PrjFolderRevNumberShort",
            "VersionControl_PCBDocumentRevNumber",
            "VersionControl_PCBDocumentRevNumberShort"
        };

        /// <summary>
        /// Static cache shared by every instance of the service; it stays null until the module is
        /// found.
        /// </summary>
        private static IVcsManager vcsManager = null;

        /// <summary>
        /// Looks the module up on first use. While the client is absent or returns nothing usable,
        /// the field stays null and the lookup repeats on every access; once found, the manager is
        /// kept for the life of the process. The as-cast gives null for an object of another type.
        /// </summary>
        public static IVcsManager VcsManager
        {
            get
            {
                if (vcsManager == null && GlobalVars.Client != null)
                {
                    object vcsApi = IClientHelper.GetServerModuleByName(GlobalVars.Client, "VersionControl");

                    if (vcsApi != null)
                    {
                        vcsManager = vcsApi as IVcsManager;
                    }
                }

                return vcsManager;
            }
        }

        /// <summary>
        /// The table must exist before SmartCopyParameterList or AddSystemParametersTgalbeVio runs,
        /// and nothing here depends on the imports.
        /// </summary>
        public DocumentParameterService()
        {
            FillSystemParametersList();            
        }

        /// <summary>
        /// Returns a new list holding the result of Clone for each element, in source order; the
        /// source list itself is not modified.
        /// </summary>
        public List<DrawingDocumentParameter> CloneParameterList(IEnumerable<DrawingDocumentParameter> sourceList)
        {
            var result = new List<DrawingDocumentParameter>();
            foreach (var p in sourceList)
            {
                result.Add(p.Clone());
            }

            return result;
        }

        /// <summary>
        /// Returns the project parameters cached on the board data, loading them on first need.
        /// With filterUserParams, only the project parameters for which the document does not
        /// already hold a non-empty value of its own are returned.
        /// </summary>
        public IEnumerable<DrawingDocumentParameter> GetProjectParameters(DrawingDocument document, bool filterUserParams)
        {
            //info: in case if document was open, but PCB was closed, parameters may not be set
            if (document.BoardData.Parameters.ProjectParameters == null && !string.IsNullOrEmpty(document.FileName))
            {
                // When no project is found, null is stored, so the lookup is tried again on the
                // next call.
                var project = boardDiscoveryService.GetProjectByDocumentName(document.FileName);

                document.BoardData.Parameters.ProjectParameters = project != null
                    ? BoardRetrievalHelper.GetProjectParameters(project)
                    : null;
            }

            // Example: the project has Rev and Author, and the document has Rev="B" and Author="";
            // the filtered result is just Author.
            if (filterUserParams)
            {
                if (document.BoardData.Parameters?.ProjectParameters != null)
                {
                    var filtered = new List<DrawingDocumentParameter>();

                    for (int i = 0; i < document.BoardData.Parameters.ProjectParameters.Count; i++)
                    {
                        string setValue = GetParamByName(document.Parameters, document.BoardData.Parameters.ProjectParameters[i].Name)?.Value;
                        if (string.IsNullOrEmpty(setValue))
                        {
                            filtered.Add(document.BoardData.Parameters.ProjectParameters[i]);
                        }
                    }

                    return filtered;
                }
            }

            // Unfiltered, or filtered with nothing loaded: the cached list, or an empty sequence
            // when there is none.
            return document.BoardData.Parameters?.ProjectParameters ?? Enumerable.Empty<DrawingDocumentParameter>();
        }

        /// <summary>
        /// Parameters read from the source PCB document, or an empty sequence when the board data
        /// has none.
        /// </summary>
        public IEnumerable<DrawingDocumentParameter> GetPcbParameterList(DrawingDocument document)
        {
            return document.BoardData.Parameters?.SourceDocumentParameters ?? Enumerable.Empty<DrawingDocumentParameter>();
        }

        /// <summary>
        /// Merges sourceList into destList by name. With deleteExcessive, destination entries whose
        /// name is absent from the source are removed first. Then predefined names only get their
        /// flags refreshed, plus the value when the template is editable and copyValues is set.
        /// Other user entries are added as editable clones or have their value copied. Project or
        /// source-document parameters that are not predefined are never copied.
        /// </summary>
        public void SmartCopyParameterList(IEnumerable<DrawingDocumentParameter> sourceList, IList<DrawingDocumentParameter> destList, bool deleteExcessive, bool copyValues)
        {
            if (deleteExcessive)
            {
                // Removal runs over a snapshot because removing from destList while enumerating it
                // would invalidate the enumerator.
                var temp = new List<DrawingDocumentParameter>();
                temp.AddRange(destList);
                foreach (var param in temp)
                {
                    if (GetParamByName(sourceList, param.Name) == null)
                    {
                        destList.Remove(param);
                    }
                }
            }

            foreach (var srcParam in sourceList)
            {
                DrawingDocumentParameter dstParam = GetParamByName(destList, srcParam.Name);
                DrawingDocumentParameter fromList;
                // TryGetValue leaves fromList null for names outside the predefined table, which
                // sends them to the user-parameter branch.
                predefinedParameters.TryGetValue(srcParam.Name, out fromList);

                if (fromList != null)
                {
                    if (dstParam == null)
                    {
                        // Every predefined name must already be in the destination.
                        // AddSystemParametersTgalbeVio puts all of them there, so a missing one
                        // means the list was not built from it.
                        throw new Exception("Unexpected state: system parameter missing");
                    }

                    // Flags come from the table, not from the source, so a source entry with other
                    // flags cannot demote a system parameter in the destination.
                    dstParam.IsSystem = true;
                    dstParam.IsDraftsmanPredefined = true;
                    dstParam.IsEditable = fromList.IsEditable;
                    // Both operands are bool, so & gives the same result as &&. Values of
                    // non-editable system parameters are never overwritten.
                    if (fromList.IsEditable & copyValues)
                    {
                        dstParam.Value = srcParam.Value;
                    }
                }
                else if (!srcParam.IsProjectParameter && !srcParam.IsSourceDocumentParameter)
                {
                    // Reached only for names outside the table that come from neither the project
                    // nor the source document, that is, user-defined parameters.
                    if (dstParam == null)
                    {
                        // A clone is added so the two lists do not hold the same instance; it is
                        // forced editable and non-system whatever the source flags say.
                        var newParam = srcParam.Clone();
                        newParam.IsEditable = true;
                        newParam.IsSystem = false;
                        destList.Add(newParam);
                    }
                    else if (copyValues)
                    {
                        dstParam.Value = srcParam.Value;
                    }
                }
            }
        }

        /// <summary>
        /// Yields one value-less parameter per name the item reports; ProcessParameters only needs
        /// the names, and GetParameterValue supplies the values. A null item yields nothing.
        /// </summary>
        private IEnumerable<DrawingDocumentParameter> GetItemParameters(DrawingDocumentItem item)
        {
            if (item != null)
            {
                foreach (var name in item.GetItemParamNames())
                {
                    yield return new DrawingDocumentParameter { Name = name };
                }
            }
        }

        /// <summary>
        /// Adds value and returns a handle whose disposal removes it again, so a using block keeps
        /// the name on the list exactly for the duration of a nested expansion.
        /// </summary>
        private IDisposable TemporaryAddToList(List<string> list, string value)
        {
            list.Add(value);
            return new Implementation.Extensions.EventDisposable(() => list.Remove(value));
        }

        /// <summary>
        /// Replaces every occurrence of each listed name, prefixed with the delimiter, by its
        /// value. paramList arrives sorted by descending name length, so a longer name is
        /// substituted before a shorter one that is its prefix. In "=SheetNumber_OneSheet" the
        /// whole token is replaced, instead of "=SheetNumber" being replaced and "_OneSheet" left
        /// behind. Names in processedNames are being expanded further up the recursion and are
        /// skipped, which stops a self-referring or cyclic value from recursing without end.
        /// </summary>
        private string InternalProcessParameters(string sourceText, List<DrawingDocumentParameter> paramList, object context, List<string> processedNames)
        {
            string 
                result = sourceText;
            foreach (var param in paramList)
            {
                if (processedNames.Contains(param.Name))
                {
                    continue;
                }

                string
                    paramNameString = ParamDelimiter + param.Name;
                // The test is against the original text. Names that appear only inside a
                // substituted value are handled by the recursive call below instead.
                if (sourceText.Contains(paramNameString))
                {
                    // A null value, which some computed cases in GetParameterValue can return,
                    // becomes an empty string, so the reference is simply deleted from the text.
                    string paramValue = GetParameterValue(param.Name, context) ?? string.Empty;
                    // A value that itself contains the delimiter is expanded first with the same
                    // list, with this name blocked. Example: A="=B" and B="x" make "=A" become
                    // "x", while A="=A" is left as the literal "=A".
                    if (paramValue.Contains(ParamDelimiter))
                    {
                        using (var eh = TemporaryAddToList(processedNames, param.Name))
                        {
                            paramValue = InternalProcessParameters(paramValue, paramList, context, processedNames);
                        }
                    }

                    // The name is escaped so any regex metacharacters in it are matched literally.
                    var reg = new Regex(Regex.Escape(paramNameString) + @"[\b]?");
                    result = reg.Replace(result, paramValue);
                }
            }

            return result;
        }

        /// <summary>
        /// Blank text and text without the delimiter are returned unchanged without touching the
        /// document. Otherwise the context must be a DrawingDocument or a
        /// DrawingDocumentObjectBase, whose Document is used; anything else, including null,
        /// throws.
        /// </summary>
        public string ProcessParameters(string sourceText, object context)
        {
            if (string.IsNullOrWhiteSpace(sourceText))
                return sourceText;

            if (!sourceText.Contains(ParamDelimiter))
                return sourceText;

            var document = context as DrawingDocument;
            if (document == null)
            {
                if (context is DrawingDocumentObjectBase)
                {
                    document = (context as DrawingDocumentObjectBase).Document;
                }
                else
                {
                    throw new Exception("Invalid context");
                }
            }


            // Candidates come from the document, project, PCB and item, in that order. Only the
            // names matter here, because each value is looked up again by name in
            // GetParameterValue; a name present in several sources is simply tried more than once.
            List<DrawingDocumentParameter> paramList = new List<DrawingDocumentParameter>();
            paramList.AddRange(document.Parameters);
            paramList.AddRange(GetProjectParameters(document, false));
            paramList.AddRange(GetPcbParameterList(document));
            paramList.AddRange(GetItemParameters(context as DrawingDocumentItem));
            // Longest names come first, as InternalProcessParameters requires. OrderByDescending
            // is stable, so names of equal length keep their source order.
            paramList = paramList.OrderByDescending(p => p.Name.Length).ToList();

            // Shared across the whole recursion; TemporaryAddToList keeps it balanced.
            var processedNames = new List<string>();

            return InternalProcessParameters(sourceText, paramList, context, processedNames);
        }

        /// <summary>
        /// Resolves one name for a context, in this order: names computed in the switch below,
        /// which ignore any stored value; the document's own non-empty value; the version control
        /// names; project parameters, preferring the value for the drawing's assembly variant; PCB
        /// parameters; and finally the item. An unknown name yields an empty string, but some
        /// computed cases can return null. Throws for a context that is neither a DrawingDocument
        /// nor a DrawingDocumentObjectBase.
        /// </summary>
        public string GetParameterValue(string parameterName, object context)
        {
            var srcItem = context as DrawingDocumentItem;
            var document = context as DrawingDocument;
            if (document == null)
            {
                if (context is DrawingDocumentObjectBase)
                {
                    document = (context as DrawingDocumentObjectBase).Document;
                }
                else
                {
                    throw new Exception("Invalid context");
                }
            }

            switch (parameterName)
            {
                // BOM paging comes from the view itself; for other items the item's own parameter
                // is used, or an empty string. Most cases below fall back the same way when the
                // context is not the expected kind of view.
                case "BOMPageNumber":
                    if (srcItem is BillOfMaterialsView)
                        return (context as BillOfMaterialsView).CurrentPage.ToString();
                    return GetItemParamValue(srcItem, parameterName);

                case "BOMTotalPages":
                    if (srcItem is BillOfMaterialsView)
                        return (context as BillOfMaterialsView).PageCount.ToString();
                    return GetItemParamValue(srcItem, parameterName);

                case "DocumentUnits":
                    var ms = document.MeasurementSystem;
                    return ms.ToString();
                case "DocumentScale":
                    return document.DocumentOptions.Scale.ToString();
                // Gives the board layer whose V7LayerId matches the id the view reports as
                // effective, in its ToString form; no match gives an empty string.
                case "ViewLayerName":
                    var fabricationView = context as BoardFabricationView;
                    var layers = fabricationView?.BoardData?.LayersGeometry;
                    if (layers != null)
                    {
                        var boardLayers = fabricationView.BoardData.LayersGeometry.LayersGeometry.Select(x => x.Layer).ToArray();
                        var id = fabricationView.GetEffectiveLayerId(boardLayers, false);

                        return boardLayers.FirstOrDefault(boardLayer => boardLayer.V7LayerId == id)?.ToString() ?? "";
                    }
                    return GetItemParamValue(srcItem, parameterName);

#region BoardAssemblyView parameters
                // Taken from the component's info, or, for a harness view, from its board
                // component, which can give null.
                case "ComponentName":
                    var compView = srcItem as ComponentView;
                    if (compView?.ComponentInfo != null)
                        return compView.ComponentInfo.Comment;

                    if (srcItem is HarnessComponentView)
                    {
                        var harnessComponent = (srcItem as HarnessComponentView).GetBoardComponent();
                        return harnessComponent?.Comment;
                    }

                    return GetItemParamValue(srcItem, parameterName);
#endregion
                // Same lookup path as ComponentName, returning the pattern instead of the comment.
                case "FootprintName":
                    var footView = srcItem as ComponentView;
                    if (footView?.ComponentInfo != null)
                        return footView.ComponentInfo.Pattern;

                    if (srcItem is HarnessComponentView)
                    {
                        var bcomponent = (srcItem as HarnessComponentView).GetBoardComponent();
                        return bcomponent?.Pattern;
                    }

                    return GetItemParamValue(srcItem, parameterName);

                // Both use the current local clock and the current culture's short formats.
                case "CurrentDate":
                    return DateTime.Now.Date.ToShortDateString();
                case "CurrentTime":
                    return DateTime.Now.ToShortTimeString();
                // These values are stored as text with units; they are parsed and reformatted in
                // the document's units by PcbParameterLengthStringToLengthString.
                case "Hole_Size_Min":
                case "Total_Thickness":
                    return PcbParameterLengthStringToLengthString(parameterName, document);
                // Plain stored numbers are converted to lengths or areas in the document's units
                // through TranslatePcbParameterValue.
                case "BoardWidth":
                case "BoardHeight":
                    return PcbParameterValueToLengthString(parameterName, document);
                case "BoardArea":
                case "ComponentsArea":
                    return PcbParameterValueToAreaString(parameterName, document);
                // A stored "42" renders as "42%"; a missing parameter or a null value renders as
                // "0%".
                case "BoardDensity":
                    var densityParam = GetPcbParameterList(document).FirstOrDefault(p => p.Name == parameterName);
                    return (densityParam?.Value ?? "0") + "%";
                // Without a UI, only the file name is given, the same as DocumentName.
                case "DocumentFullPathAndName":
                    if (uiService.NoUiMode)
                        return Path.GetFileName(document.FileName); ;
                    return document.FileName;
                case "DocumentName":
                    return Path.GetFileName(document.FileName);
                // Last write time of the drawing file, or today when no file exists at that path.
                case "ModifiedDate":
                    var dateValue = File.Exists(document.FileName) ? File.GetLastWriteTime(document.FileName) : DateTime.Now;
                    return dateValue.Date.ToShortDateString();
                // Taken from the focused workspace project, not from the project that owns this
                // document; an empty string when there is none.
                case "ProjectName":
                    var projectContainer = boardDiscoveryService.GetFocusedWorkspaceProject();
                    return projectContainer?.Project?.DM_ProjectFileName() ?? string.Empty;

                // One-based position of the context page, or the item's page, in the document:
                // index 1 gives "2".
                case "SheetNumber":
                    var page = context as DrawingDocumentPage ?? srcItem?.Page;
                    if (page != null)
                        return (document.Pages.IndexOf(page) + 1).ToString();
                    return GetItemParamValue(srcItem, parameterName);
                // Same number, but an empty string when the document has exactly one page.
                case "SheetNumber_OneSheet":
                    var pg = context as DrawingDocumentPage ?? srcItem?.Page;
                    if (pg != null)
                        return pg.Document.Pages.Count != 1 ? (document.Pages.IndexOf(pg) + 1).ToString() : string.Empty;
                    return GetItemParamValue(srcItem, parameterName);
                case "SheetTotal":
                    return document.Pages.Count.ToString();
                // The variant comes from the first matching view kind, resolved against the
                // document options. Only VariantName falls back to the document's assembly
                // variant; ViewVariantName outside such a view falls through to the item's
                // parameter.
                case "VariantName":
                case "ViewVariantName":
                    if (srcItem is BoardAssemblyView)
                    {
                        var variant = (srcItem as BoardAssemblyView).Variant.GetActualVariant(document.DocumentOptions);
                        return variant.Name;
                    }

                    if (srcItem is BillOfMaterialsView)
                    {
                        var variant = (srcItem as BillOfMaterialsView).CurrentVariation.Variant.GetActualVariant(document.DocumentOptions);
                        return variant.Name;
                    }

                    if (srcItem is BoardProjectionView)
                    {
                        var variant = (srcItem as BoardProjectionView).Variant.GetActualVariant(document.DocumentOptions);
                        return variant.Name;
                    }

                    if (parameterName != "ViewVariantName")
                    {
                        var variant = document.DocumentOptions.AssemblyVariant.GetActualVariant(document.DocumentOptions);
                        return variant.Name;
                    }
                    
                    return GetItemParamValue(srcItem, parameterName);

                // Custom scales of 1 or more, or 0, print as "n:1", so 2 gives "2:1". Smaller ones
                // print as "1:" plus the reciprocal to at most two decimals, so 0.3 gives "1:3.33"
                // and 0.5 gives "1:2". Invariant culture keeps a dot separator. Without a custom
                // scale, the view's Scale is printed through its own ToString.
                case "ViewScale":
                    var view = context as BoardViewBase;
                    if (view == null)
                        return GetItemParamValue(srcItem, parameterName);

                    if (view.UseCustomScale)
                    {
                        if (view.CustomScale >= 1 || view.CustomScale == 0)
                        {
                            return view.CustomScale.ToString(CultureInfo.InvariantCulture) + ":1";
                        }

                        return "1:" + (1.0 / view.CustomScale).ToString("0.##", CultureInfo.InvariantCulture);
                    }

                    return view.Scale.ToString();

                // Only section and detail views supply a label, and the context itself, not
                // srcItem, is tested.
                case "ViewLabel":
                    var labeledView = context as BoardSectionView;
                    if (labeledView != null)
                        return labeledView.Label;

                    var labeledDetailView = context as BoardDetailView;
                    if (labeledDetailView != null)
                        return labeledDetailView.Label;
                    return GetItemParamValue(srcItem, parameterName);
                // Fabrication, assembly and harness views are tried in turn, and their side prints
                // as is. A projection view's side loses a leading "ISO" when more text follows, so
                // "ISOAbc" would print as "Abc", while a name equal to "ISO" stays.
                case "ViewSide":
                    var fabrView = srcItem as BoardFabricationView;
                    var side = fabrView?.ViewSide.ToString();
                    if (side == null)
                    {
                        var assemblyView = srcItem as IAssemblyView;
                        side = assemblyView?.ViewSide.ToString();
                    }

                    if (side == null)
                    {
                        var harnessView = srcItem as HarnessComponentView;
                        side = harnessView?.ViewSide.ToString();
                    }

                    if (side != null)
                        return side;

                    var projView = srcItem as BoardProjectionView;
                    var str = projView?.ViewSide.ToString();

                    if (str != null)
                    {
                        if (str.StartsWith("ISO") && str.Length > "ISO".Length)
                        {
                            str = str.Substring("ISO".Length);
                        }

                        return str;
                    }

                    return GetItemParamValue(srcItem, parameterName);

                // Product version as reported by the host client.
                case "Application_BuildNumber":
                    return GlobalVars.Client.GetProductVersion();
            }

            // A stored value counts only when non-empty; an empty one lets the lookup continue.
            // For example, the predefined Revision, which has no case above, is taken from the
            // document only once it has been given a value.
            var paramValue = GetParamByName(document.Parameters, parameterName);
            if (paramValue != null)
            {
                if (!string.IsNullOrEmpty(paramValue.Value))
                {
                    return paramValue.Value;
                }
            }

            if (vcsParameters.Contains(parameterName))
            {
                return ResolveVcsParameter(parameterName, document);
            }

            // Project parameters are loaded here if they are not cached yet; variant values are
            // keyed by variant name.
            var SourceDocumentParam = GetProjectParameters(document, false).FirstOrDefault(p => p.Name == parameterName);
            if (SourceDocumentParam != null)
            {
                // A parameter set per variant gives the value of the drawing's assembly variant,
                // else its variant-unspecific value.
                return SourceDocumentParam is DrawingDocumentVariantParameter variantParameter
                    && variantParameter.VariantValues.TryGetValue(document.DocumentOptions.AssemblyVariant.GetActualVariant(document.DocumentOptions).Name, out var variantValue)
                    ? variantValue
                    : SourceDocumentParam.Value;
            }

            // PCB parameters are returned raw here, without the unit formatting applied in the
            // switch cases.
            SourceDocumentParam = GetPcbParameterList(document).FirstOrDefault(p => p.Name == parameterName);
            if (SourceDocumentParam != null)
            {
                return SourceDocumentParam.Value;
            }

            // Last resort is the item's own parameter; no item or no value gives an empty string
            // rather than null.
            return srcItem?.GetItemParam(parameterName) ?? string.Empty;
        }

        /// <summary>
        /// Shared fallback for switch cases whose context is not the expected view; it never
        /// returns null.
        /// </summary>
        private static string GetItemParamValue(DrawingDocumentItem item, string parameterName)
        {
            return item?.GetItemParam(parameterName) ?? string.Empty;
        }

        /// <summary>
        /// Finds the named PCB parameter and, when its text parses as a plain number with a dot
        /// decimal separator, returns the translator's output. AllowDecimalPoint alone admits no
        /// sign, exponent, thousands separator or surrounding spaces, so "12.5" parses while "-1"
        /// or "1,000" come back as raw text. A missing parameter gives null.
        /// </summary>
        private string TranslatePcbParameterValue(string parameterName, DrawingDocument document, Func<double, string> translator)
        {
            var docparam = GetPcbParameterList(document).FirstOrDefault(p => p.Name == parameterName);
            if (docparam == null)
            {
                return null;
            }

            if (double.TryParse(docparam.Value, NumberStyles.AllowDecimalPoint, new NumberFormatInfo() { NumberDecimalSeparator = "." }, out var value))
            {
                return translator(value);
            }

            return docparam.Value;
        }

        /// <summary>
        /// Formats the number as a length in the document's measurement system, decimal separator
        /// and primary nominal precision.
        /// </summary>
        private string PcbParameterValueToLengthString(string parameterName, DrawingDocument document)
        {
            Func<double, string> translator = (value) => measurementUnitsService.ToLengthString(value, document.MeasurementSystem, 
                document.DocumentOptions.DecimalSeparator, document.DocumentOptions.PrimaryNominalPrecision, true, false);

            return TranslatePcbParameterValue(parameterName, document, translator);
        }

        /// <summary>
        /// The stored text is parsed as a length in the document's measurement system, then
        /// formatted with the same options as PcbParameterValueToLengthString. Text that does not
        /// parse is returned unchanged, and a missing parameter gives null.
        /// </summary>
        private string PcbParameterLengthStringToLengthString(string parameterName, DrawingDocument document)
        {
            var docparam = GetPcbParameterList(document).FirstOrDefault(p => p.Name == parameterName);
            if (docparam == null)
            {
                return null;
            }

            double value;
            if (!measurementUnitsService.TryParseLength(docparam.Value, document.MeasurementSystem, out value))
            {
                return docparam.Value;
            }

            return measurementUnitsService.ToLengthString(value, document.MeasurementSystem,
                document.DocumentOptions.DecimalSeparator, document.DocumentOptions.PrimaryNominalPrecision, true, false);
        }

        private string PcbParameterValueToAreaString(string parameterName, DrawingDocument document)
        {
            Func<double, string> translator = (value) =>
            {
                // Areas are never shown in mils: a Mils document reports them in inches, and other
                // systems are kept as they are.
                var ms = document.MeasurementSystem == MeasurementSystem.Mils ? MeasurementSystem.Inches : document.MeasurementSystem;
                return measurementUnitsService.ToAreaString(value, ms, document.DocumentOptions.DecimalSeparator,
                    document.DocumentOptions.PrimaryNominalPrecision);
            };

            return TranslatePcbParameterValue(parameterName, document, translator);
        }

        /// <summary>
        /// Resolves the version control names in three pairs, for the drawing file, the project
        /// folder and the source document, each with a short variant. The project's own resolution
        /// is tried first. Otherwise the matching path goes to the version control manager with the
        /// short flag, and as a last resort to the project's special string. Without a path the
        /// result is an empty string.
        /// </summary>
        private string ResolveVcsParameter(string paramName, DrawingDocument document)
        {
            string lookup = "";
            bool fileResolution = false;

            var project = boardDiscoveryService.GetProjectByDocumentName(document.FileName);
            // The drawing file is looked up as a document of its project under the same parameter
            // name.
            if (paramName.Equals("VersionControl_RevNumber") || paramName.Equals("VersionControl_RevNumberShort"))
            {
                //document is PC board
                lookup = document.FileName;
                string fileSpecialString;
                if (project != null && project.DM_TryToResolveDocumentSpecialString(paramName, lookup, out fileSpecialString))
                {
                    return fileSpecialString;
                }
                // Only the Short name asks the manager for the short form.
                fileResolution = paramName.Equals("VersionControl_RevNumberShort");
            }
            else if (paramName.Equals("VersionControl_PrjFolderRevNumber") || paramName.Equals("VersionControl_PrjFolderRevNumberShort"))
            {
                //document is Project
                if (project != null)
                {
                    //project revision
                    string projectSpecialString;
                    // A project-level resolution wins; otherwise the project's folder becomes the
                    // path. Without a project the path stays empty, and so does the result.
                    if (project.DM_TryToResolveSpecialString(paramName, out projectSpecialString))
                        return projectSpecialString;

                    lookup = Path.GetDirectoryName(project.DM_ProjectFullPath());
                }
                fileResolution = paramName.Equals("VersionControl_PrjFolderRevNumberShort");

            }
            else if (paramName.Equals("VersionControl_PCBDocumentRevNumber") || paramName.Equals("VersionControl_PCBDocumentRevNumberShort"))
            {
                //document is Source 
                lookup = boardDiscoveryService.GetSourceDocumentNameFirstIfNotExists(document);
                // For the project's document lookup, the PCBDocument names are mapped onto the
                // RevNumber names: VersionControl_PCBDocumentRevNumberShort asks for
                // VersionControl_RevNumberShort on the source document.
                if (project != null)
                {
                    string docSpecialString;
                    var dmParamName = paramName.Equals("VersionControl_PCBDocumentRevNumber")
                        ? "VersionControl_RevNumber"
                        : "VersionControl_RevNumberShort";
                    if (project.DM_TryToResolveDocumentSpecialString(dmParamName, lookup, out docSpecialString))
                        return docSpecialString;
                }
                fileResolution = paramName.Equals("VersionControl_PCBDocumentRevNumberShort");
            }
            
            // Also reached when the project folder could not be determined.
            if (string.IsNullOrEmpty(lookup))
                return string.Empty;

            // The manager is fetched lazily through the static property.
            if (VcsManager != null)
                return VcsManager.GetVcsRevisionStringForDocumentExt(lookup, fileResolution);

            // Reached only when no manager is available.
            string fallbackSpecialString;
            if (project != null && !string.IsNullOrEmpty(paramName))
            {
                if (project.DM_TryToResolveSpecialString(paramName, out fallbackSpecialString))
                    return fallbackSpecialString;
            }

            return string.Empty;
        }
            
        /// <summary>
        /// Keys must be unique, because Dictionary.Add throws on a repeated name. Every entry
        /// starts with a null value and the system and predefined flags set. IsEditable keeps the
        /// type's default, which SmartCopyParameterList copies onto destination entries.
        /// </summary>
        private void FillSystemParametersList()
        {
            predefinedParameters.Add("BOMPageNumber", new DrawingDocumentParameter { Name = "BOMPageNumber", Value = null, IsSystem = true, IsDraftsmanPredefined = true});
            predefinedParameters.Add("BOMTotalPages", new DrawingDocumentParameter { Name = "BOMTotalPages", Value = null, IsSystem = true, IsDraftsmanPredefined = true });
            predefinedParameters.Add("CurrentDate", new DrawingDocumentParameter { Name = "CurrentDate", Value = null, IsSystem = true, IsDraftsmanPredefined = true });
            predefinedParameters.Add("CurrentTime", new DrawingDocumentParameter { Name = "CurrentTime", Value = null, IsSystem = true, IsDraftsmanPredefined = true });
            predefinedParameters.Add("DocumentFullPathAndName", new DrawingDocumentParameter { Name = "DocumentFullPathAndName", Value = null, IsSystem = true, IsDraftsmanPredefined = true });
            predefinedParameters.Add("DocumentName", new DrawingDocumentParameter { Name = "DocumentName", Value = null, IsSystem = true, IsDraftsmanPredefined = true });
            predefinedParameters.Add("DocumentScale", new DrawingDocumentParameter { Name = "DocumentScale", Value = null, IsSystem = true, IsDraftsmanPredefined = true });
            predefinedParameters.Add("DocumentUnits", new DrawingDocumentParameter { Name = "DocumentUnits", Value = null, IsSystem = true, IsDraftsmanPredefined = true });
            predefinedParameters.Add("ModifiedDate", new DrawingDocumentParameter { Name = "ModifiedDate", Value = null, IsSystem = true, IsDraftsmanPredefined = true });
            predefinedParameters.Add("VersionControl_RevNumber", new DrawingDocumentParameter { Name = "VersionControl_RevNumber", Value = null, IsSystem = true, IsDraftsmanPredefined = true });
            predefinedParameters.Add("VersionControl_RevNumberShort", new DrawingDocumentParameter { Name = "VersionControl_RevNumberShort", Value = null, IsSystem = true, IsDraftsmanPredefined = true });
            predefinedParameters.Add("VersionControl_PrjFolderRevNumber", new DrawingDocumentParameter { Name = "VersionControl_PrjFolderRevNumber", Value = null, IsSystem = true, IsDraftsmanPredefined = true });
            predefinedParameters.Add("VersionControl_PrjFolderRevNumberShort", new DrawingDocumentParameter { Name = "VersionControl_PrjFolderRevNumberShort", Value = null, IsSystem = true, IsDraftsmanPredefined = true });
            predefinedParameters.Add("VersionControl_PCBDocumentRevNumber", new DrawingDocumentParameter { Name = "VersionControl_PCBDocumentRevNumber", Value = null, IsSystem = true, IsDraftsmanPredefined = true });
            predefinedParameters.Add("VersionControl_PCBDocumentRevNumberShort", new DrawingDocumentParameter { Name = "VersionControl_PCBDocumentRevNumberShort", Value = null, IsSystem = true, IsDraftsmanPredefined = true });
            predefinedParameters.Add("ProjectName", new DrawingDocumentParameter { Name = "ProjectName", Value = null, IsSystem = true, IsDraftsmanPredefined = true });
            predefinedParameters.Add("Revision", new DrawingDocumentParameter { Name = "Revision", Value = null, IsSystem = true, IsDraftsmanPredefined = true });
            predefinedParameters.Add("SheetNumber", new DrawingDocumentParameter { Name = "SheetNumber", Value = null, IsSystem = true, IsDraftsmanPredefined = true });
            predefinedParameters.Add("SheetNumber_OneSheet", new DrawingDocumentParameter { Name = "SheetNumber_OneSheet", Value = null, IsSystem = true, IsDraftsmanPredefined = true });
            predefinedParameters.Add("SheetTotal", new DrawingDocumentParameter { Name = "SheetTotal", Value = null, IsSystem = true, IsDraftsmanPredefined = true });
            predefinedParameters.Add("ViewLayerName", new DrawingDocumentParameter { Name = "ViewLayerName", Value = null, IsSystem = true, IsDraftsmanPredefined = true });
            predefinedParameters.Add("ViewSide", new DrawingDocumentParameter { Name = "ViewSide", Value = null, IsSystem = true, IsDraftsmanPredefined = true });
            predefinedParameters.Add("ViewScale", new DrawingDocumentParameter { Name = "ViewScale", Value = null, IsSystem = true, IsDraftsmanPredefined = true });
            predefinedParameters.Add("ViewLabel", new DrawingDocumentParameter { Name = "ViewLabel", Value = null, IsSystem = true, IsDraftsmanPredefined = true });
            predefinedParameters.Add("ViewVariantName", new DrawingDocumentParameter { Name = "ViewVariantName", Value = null, IsSystem = true, IsDraftsmanPredefined = true });
            predefinedParameters.Add("FootprintName", new DrawingDocumentParameter { Name = "FootprintName", Value = null, IsSystem = true, IsDraftsmanPredefined = true });
            predefinedParameters.Add("ComponentName", new DrawingDocumentParameter { Name = "ComponentName", Value = null, IsSystem = true, IsDraftsmanPredefined = true });
            predefinedParameters.Add("Application_BuildNumber", new DrawingDocumentParameter { Name = "Application_BuildNumber", Value = null, IsSystem = true, IsDraftsmanPredefined = true });
            predefinedParameters.Add("HoleName", new DrawingDocumentParameter { Name = "HoleName", Value = null, IsSystem = true, IsDraftsmanPredefined = true });
        }

        /// <summary>
        /// Case-sensitive ordinal match on Name; the first of any duplicates wins, and a null list
        /// gives null rather than throwing.
        /// </summary>
        private DrawingDocumentParameter GetParamByName(IEnumerable<DrawingDocumentParameter> parameters, string paramName)
        {
            if (parameters == null)
            {
                return null;
            }

            return parameters.FirstOrDefault(p => p.Name == paramName);
        }

        /// <summary>
        /// Replaces all document parameters with fresh clones of the predefined table, dropping any
        /// user parameters and their values. Clones are added, so the table's own entries are never
        /// placed in a document.
        /// </summary>
        public void AddSystemParametersTgalbeVio(DrawingDocument document)
        {
            document.Parameters.Clear();
            foreach (var drawingDocumentParameter in predefinedParameters.Values)
            {
                document.Parameters.Add(drawingDocumentParameter.Clone());
            }
        }
    }
}
