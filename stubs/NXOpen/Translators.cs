// Plain stand-in for the NX program's .NET API: the data-exchange translators (STEP AP214 export and import,
// Parasolid import), the session preferences the add-in reads, and Teamcenter's PDM session (NXOpen.PDM).
// The stand-in has no translator and no Teamcenter connection: committing a translator or a PDM operation fails
// with an NXException, as the program does when the translator or Teamcenter is not there.
using System;
using System.Collections.Generic;
using System.Linq;

namespace NXOpen
{
    public class DexManager
    {
        public StepCreator CreateStepCreator() => new StepCreator();

        public Step214Importer CreateStep214Importer() => new Step214Importer();
    }

    public class ObjectSelector
    {
        public enum Scope { EntirePart, SelectedObjects }

        public Scope SelectionScope { get; set; }
    }

    public class ObjectTypeSelector
    {
        public bool Solids { get; set; }

        public bool Surfaces { get; set; }

        public bool Curves { get; set; }
    }

    public abstract class BaseImporter : Builder
    {
        public enum Mode { NativeFileSystem, Teamcenter }

        public string FileName { get; set; }

        public Mode ImportMode { get; private set; }

        public void SetMode(Mode mode) => ImportMode = mode;

        public override NXObject Commit() => throw new NXException(1200001, GetType().Name + ": the translator is not installed with the stand-in (" + FileName + ")");
    }

    public class StepCreator : Builder
    {
        public enum ExportFromOption { DisplayPart, ExistingPart }

        public enum ExportAsOption { Ap203, Ap214, Ap242 }

        public ExportFromOption ExportFrom { get; set; }

        public ExportAsOption ExportAs { get; set; }

        public string SettingsFile { get; set; }

        public ObjectSelector ExportSelectionBlock { get; } = new ObjectSelector();

        public ObjectTypeSelector ObjectTypes { get; } = new ObjectTypeSelector();

        public string InputFile { get; set; }

        public string OutputFile { get; set; }

        public bool ProcessHoldFlag { get; set; }

        public bool FileSaveFlag { get; set; }

        public string LayerMask { get; set; }

        public override NXObject Commit() => throw new NXException(1200001, "STEP export: the translator is not installed with the stand-in (" + InputFile + ")");
    }

    public class Step214Importer : BaseImporter
    {
        public enum ImportToOption { WorkPart, NewPart }

        public string SettingsFile { get; set; }

        public ObjectTypeSelector ObjectTypes { get; } = new ObjectTypeSelector();

        public string InputFile { get; set; }

        public string OutputFile { get; set; }

        public bool ProcessHoldFlag { get; set; }

        public bool FlattenAssembly { get; set; }

        public bool FileOpenFlag { get; set; }

        public ImportToOption ImportTo { get; set; }

        public override NXObject Commit() => throw new NXException(1200001, "STEP import: the translator is not installed with the stand-in (" + InputFile + ")");
    }

    public class ParasolidImporter : BaseImporter { }

    public class ImportManager
    {
        private readonly BasePart part;

        internal ImportManager(BasePart part)
        {
            this.part = part;
        }

        public ParasolidImporter CreateParasolidImporter() => new ParasolidImporter();
    }
}

namespace NXOpen.Preferences
{
    public class SessionPreferences
    {
        public SessionSketch Sketch { get; } = new SessionSketch();
    }

    public class SessionSketch
    {
        public bool ContinuousAutoDimensioning { get; set; } = true;
    }
}

namespace NXOpen.PDM
{
    public class PdmSession
    {
        public bool NativeMode { get; private set; } = true;

        public string DefaultFolder { get; private set; }

        /// <summary>
        /// The reloadTemplates argument is ignored here and only the flag changes. In NX the call
        /// switches the session between native and Teamcenter mode.
        /// </summary>
        public void SetNativeMode(bool native, bool reloadTemplates) => NativeMode = native;

        public void SetDefaultFolder(string folder) => DefaultFolder = folder;

        public void CreateFolder(string name, string parentPath) => throw NotConnected();

        private static NXException NotConnected() => new NXException(3900002, "Teamcenter is not connected in this session");

        public PartOperationCreateBuilder CreateCreateOperationBuilder(PartOperationCreateBuilder.OperationType type) => throw NotConnected();

        public PartOperationImportBuilder CreateImportOperationBuilder() => throw NotConnected();

        public AttributePropertiesBuilder CreatePartOperationAttributePropertiesBuilder(NXObject[] objects) => throw NotConnected();
    }

    public class ErrorMessageHandler
    {
        internal readonly List<string> messages = new List<string>();

        public string[] GetErrorMessages() => messages.ToArray();
    }

    public class LogicalObject : NXObject
    {
        public NXObject[] GetUserAttributeSourceObjects() => new NXObject[] { this };
    }

    public class NativePartLogicalObject : LogicalObject { }

    public abstract class PartOperationBuilder : Builder
    {
        protected readonly ErrorMessageHandler errors = new ErrorMessageHandler();

        public string DefaultDestinationFolder { get; set; }

        public ErrorMessageHandler GetErrorMessageHandler(bool refresh) => errors;

        /// <summary>
        /// This always gives an empty array here. In NX it makes a logical object for each part the
        /// operation will handle.
        /// </summary>
        public void CreateLogicalObjects(out LogicalObject[] logicalObjects) => logicalObjects = new LogicalObject[0];

        public void CreateSpecificationsForLogicalObjects(LogicalObject[] logicalObjects) { }

        public override NXObject Commit() => throw new NXException(3900002, "Teamcenter is not connected in this session");
    }

    public class PartOperationCreateBuilder : PartOperationBuilder
    {
        public enum OperationType { Create, SaveAs }

        public enum OperationSubType { Default, CreateSpecification }

        public OperationSubType SubType { get; private set; }

        public string ModelType { get; private set; }

        public string ItemType { get; private set; }

        public void SetOperationSubType(OperationSubType subType) => SubType = subType;

        public void SetModelType(string modelType) => ModelType = modelType;

        public void SetItemType(string itemType) => ItemType = itemType;
    }

    public class PartOperationImportBuilder : PartOperationBuilder
    {
        public enum CheckoutOptionType { None, ConvertToMaster }

        public enum ConversionRule { AllPartTypes, MasterOnly }

        public enum ExistingPartAction { Choose, UseExisting, Overwrite }

        public CheckoutOptionType CheckoutOption { get; set; }

        public ConversionRule ConversionType { get; set; }

        public ExistingPartAction DefaultAction { get; set; }

        public bool AssignAlternateIds { get; set; }

        public string DefaultDescription { get; set; }

        public string DefaultItemType { get; set; }

        public string DefaultName { get; set; }

        public string NumberAttr { get; set; }

        public string RevisionAttr { get; set; }

        public string OutputLogFile { get; set; }

        /// <summary>
        /// This takes no parts and always reports no errors. In NX it adds the named part files to
        /// the import.
        /// </summary>
        public void AddParts(string[] parts, ref string[] errors) => errors = new string[0];

        /// <summary>
        /// This and ValidateLogicalObjects do nothing here. In NX they update and check the logical
        /// objects against Teamcenter.
        /// </summary>
        public void UpdateTeamcenterInformation(LogicalObject[] objects) { }

        public void ValidateLogicalObjects() { }
    }
}
