#region --- Auto generated code ---
using System;
using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries.MaterialLibrary;
using Melnotro.Data.XLibraries.LayerStackLibrary;
using Melnotro.Data.XLibraries.DataSource;

namespace Melnotro.Data.XLibraries.ActiveManufacturingLibrary
{    
    /// <summary>Melnotro Active Manufacturing Library assembly</summary>
	public class MelnotroActiveManufacturingLibrary
    {
		/// <summary>Strongly typed assemblies list</summary>
		public static readonly System.Reflection.Assembly[] StrongTypeAssemblies = { 
            typeof(AbstractLayer).Assembly,			
            typeof(PcbLayerMaterial).Assembly,			
            typeof(AmfFabProfile).Assembly			
        };        
		
		private static Lazy<Melnotro.Data.XLibraries.DataSource.IStrongTypeProviderFactory> strongTypeProviderFactory 
            = new Lazy<Melnotro.Data.XLibraries.DataSource.IStrongTypeProviderFactory>(
			    () => new Melnotro.Data.XLibraries.DataSource.DefaultStrongTypeProviderFactory(StrongTypeAssemblies));
		
		/// <summary>Strongly typed interfaces provider</summary>
#if (!XLIBRARIES_SDK)
		public static Melnotro.Data.XLibraries.DataSource.IStrongTypeProviderFactory StrongTypeProviderFactory {
			get { return strongTypeProviderFactory.Value; }
		}
#endif
    }

    /// <summary>Mechanical enumerated, Fabrication Pools</summary>
	[EnumType("7c9651d6-7c70-4a06-8412-18c8b110b2e7")]	
	public enum EAmfFabricationPool
    {
        /// <summary>Standard fabrication</summary>
		[System.ComponentModel.Description("Standard fabrication")]
		Standard = 0,

        /// <summary>Fast prototyping</summary>
		[System.ComponentModel.Description("Fast prototyping")]
		Proto = 1,

        /// <summary>Radio frequency</summary>
		[System.ComponentModel.Description("Radio frequency")]
		RF = 2,

        /// <summary>Insulated metal substrate</summary>
		[System.ComponentModel.Description("Insulated metal substrate")]
		IMS = 3,
    }
    
    /// <summary>Mechanical enumerated, Layer kind in stackup</summary>
	[EnumType("63eb8074-2f88-41ef-b639-e6ad490722c9")]	
	public enum EAmfPcbLayerType
    {
        /// <summary>Other</summary>
		[System.ComponentModel.Description("Other")]
		Other = 0,

        /// <summary>Core</summary>
		[System.ComponentModel.Description("Core")]
		Core = 1,

        /// <summary>Prepreg</summary>
		[System.ComponentModel.Description("Prepreg")]
		Prepreg = 2,

        /// <summary>Foil</summary>
		[System.ComponentModel.Description("Foil")]
		Foil = 3,

        /// <summary>Finishing</summary>
		[System.ComponentModel.Description("Finishing")]
		Finishing = 4,

        /// <summary>Soldermask</summary>
		[System.ComponentModel.Description("Soldermask")]
		Soldermask = 5,

        /// <summary>Silkscreen</summary>
		[System.ComponentModel.Description("Silkscreen")]
		Silkscreen = 6,
    }
    
    /// <summary>Mechanical enumerated, Packaging</summary>
	[EnumType("f9aa211b-e796-4fdb-bb71-5e1922d582f0")]	
	public enum EAmfPcbPackaging
    {
        /// <summary>Single PCB</summary>
		[System.ComponentModel.Description("Single PCB")]
		SinglePcb = 0,

        /// <summary>Panel by design</summary>
		[System.ComponentModel.Description("Panel by design")]
		PanelByDesign = 1,

        /// <summary>Panel autogenerate</summary>
		[System.ComponentModel.Description("Panel autogenerate")]
		PanelAuto = 2,
    }
    
    /// <summary>Enumerated for vault topology design rules, element field</summary>
	[EnumType("7fd5a7fd-9130-4f7b-a40c-bb8170a228a0")]	
	public enum EAmfPcbTopologyElement
    {
        /// <summary>Any</summary>
		[System.ComponentModel.Description("Any")]
		Any = 0,

        /// <summary>Board</summary>
		[System.ComponentModel.Description("Board")]
		Board = 1,

        /// <summary>Layer</summary>
		[System.ComponentModel.Description("Layer")]
		AnyLayer = 2,

        /// <summary>Board Region</summary>
		[System.ComponentModel.Description("Board Region")]
		AnyBoardRegion = 3,

        /// <summary>Component</summary>
		[System.ComponentModel.Description("Component")]
		AnyComponent = 4,

        /// <summary>Pad</summary>
		[System.ComponentModel.Description("Pad")]
		AnyPad = 5,

        /// <summary>Via</summary>
		[System.ComponentModel.Description("Via")]
		AnyVia = 6,

        /// <summary>Trace</summary>
		[System.ComponentModel.Description("Trace")]
		Trace = 7,

        /// <summary>Polygon</summary>
		[System.ComponentModel.Description("Polygon")]
		Polygon = 8,

        /// <summary>Plated Through Hole</summary>
		[System.ComponentModel.Description("Plated Through Hole")]
		PlatedThroughHole = 9,

        /// <summary>Non-Plated Through Hole</summary>
		[System.ComponentModel.Description("Non-Plated Through Hole")]
		NonPlatedThroughHole = 10,

        /// <summary>Cutout</summary>
		[System.ComponentModel.Description("Cutout")]
		Cutout = 11,

        /// <summary>Drill</summary>
		[System.ComponentModel.Description("Drill")]
		Drill = 12,

        /// <summary>Silkscreen Layer</summary>
		[System.ComponentModel.Description("Silkscreen Layer")]
		SilkscreenLayer = 13,

        /// <summary>Soldermask Layer</summary>
		[System.ComponentModel.Description("Soldermask Layer")]
		SoldermaskLayer = 14,

        /// <summary>Electric Layer</summary>
		[System.ComponentModel.Description("Electric Layer")]
		ElectricLayer = 15,

        /// <summary>Dielectric Layer</summary>
		[System.ComponentModel.Description("Dielectric Layer")]
		DielectricLayer = 16,

        /// <summary>Rigid Board Region</summary>
		[System.ComponentModel.Description("Rigid Board Region")]
		RigidBoardRegion = 17,

        /// <summary>Flex Board Region</summary>
		[System.ComponentModel.Description("Flex Board Region")]
		FlexBoardRegion = 18,

        /// <summary>Through Hole Component</summary>
		[System.ComponentModel.Description("Through Hole Component")]
		THComponent = 19,

        /// <summary>SMT Component</summary>
		[System.ComponentModel.Description("SMT Component")]
		SmtComponent = 20,

        /// <summary>Through Hole Pad</summary>
		[System.ComponentModel.Description("Through Hole Pad")]
		ThroughPad = 21,

        /// <summary>SMT Pad</summary>
		[System.ComponentModel.Description("SMT Pad")]
		SmtPad = 22,

        /// <summary>Through Via</summary>
		[System.ComponentModel.Description("Through Via")]
		ThroughVia = 23,

        /// <summary>Blind Via</summary>
		[System.ComponentModel.Description("Blind Via")]
		BlindVia = 24,

        /// <summary>Buried Via</summary>
		[System.ComponentModel.Description("Buried Via")]
		BuriedVia = 25,

        /// <summary>μVia</summary>
		[System.ComponentModel.Description("μVia")]
		MicroVia = 26,

        /// <summary>Stacked Via</summary>
		[System.ComponentModel.Description("Stacked Via")]
		StackedVia = 27,

        /// <summary>Skip μVia</summary>
		[System.ComponentModel.Description("Skip μVia")]
		SkipMicroVia = 28,

        /// <summary>Polygon Hatch Line</summary>
		[System.ComponentModel.Description("Polygon Hatch Line")]
		PolyHatchLine = 29,

        /// <summary>V-Scoring</summary>
		[System.ComponentModel.Description("V-Scoring")]
		VScoring = 30,

        /// <summary>Regid-Flex Transition Area</summary>
		[System.ComponentModel.Description("Regid-Flex Transition Area")]
		RigidFlexTransitionArea = 31,

        /// <summary>Text</summary>
		[System.ComponentModel.Description("Text")]
		Text = 32,

        /// <summary>Plated Through Half Hole</summary>
		[System.ComponentModel.Description("Plated Through Half Hole")]
		PlatedThroughHalfHole = 33,
    }
    
    /// <summary>Enumerated for vault topology design rules, layer field (layer kind)</summary>
	[EnumType("84cabc09-b45d-4cce-a6f3-94bb77505928")]	
	public enum EAmfPcbTopologyLayerKind
    {
        /// <summary>Any</summary>
		[System.ComponentModel.Description("Any")]
		Any = 0,

        /// <summary>Electric</summary>
		[System.ComponentModel.Description("Electric")]
		Electric = 1,

        /// <summary>Outer Electric</summary>
		[System.ComponentModel.Description("Outer Electric")]
		OuterElectric = 2,

        /// <summary>Inner Electric</summary>
		[System.ComponentModel.Description("Inner Electric")]
		InnerElectric = 3,

        /// <summary>Dielectric</summary>
		[System.ComponentModel.Description("Dielectric")]
		Dielectric = 4,

        /// <summary>Core</summary>
		[System.ComponentModel.Description("Core")]
		Core = 5,

        /// <summary>Prepreg</summary>
		[System.ComponentModel.Description("Prepreg")]
		Prepreg = 6,

        /// <summary>Soldermask</summary>
		[System.ComponentModel.Description("Soldermask")]
		Soldermask = 7,

        /// <summary>Silkscreen</summary>
		[System.ComponentModel.Description("Silkscreen")]
		Silkscreen = 8,

        /// <summary>Finishing</summary>
		[System.ComponentModel.Description("Finishing")]
		Finishing = 9,
    }
    
    /// <summary>Anonymous enumeration - an enumerated, char 21</summary>
	[EnumType("fddba308-7cc4-4d74-a0ac-bb83762ab002")]	
	public enum EAmfProfileSelectionMode
    {
        /// <summary>Automatic - Fastest</summary>
		[System.ComponentModel.Description("Automatic - Fastest")]
		AutoFastest = 0,

        /// <summary>Automatic - Cheapest</summary>
		[System.ComponentModel.Description("Automatic - Cheapest")]
		AutoCheapest = 1,

        /// <summary>Manual</summary>
		[System.ComponentModel.Description("Manual")]
		Manual = 2,
    }
    
    /// <summary>Labels for RuleEditor dropdown</summary>
	[EnumType("3bcaa580-4f22-4d1b-891a-1d10b51a5344")]	
	public enum EAmfPropertyEditorKind
    {
        /// <summary>Auto</summary>
		[System.ComponentModel.Description("Auto")]
		Auto = 0,

        /// <summary>TextBox</summary>
		[System.ComponentModel.Description("TextBox")]
		TextBox = 1,

        /// <summary>CheckBox</summary>
		[System.ComponentModel.Description("CheckBox")]
		CheckBox = 2,

        /// <summary>ComboBox</summary>
		[System.ComponentModel.Description("ComboBox")]
		ComboBox = 3,

        /// <summary>Dropdown</summary>
		[System.ComponentModel.Description("Dropdown")]
		Dropdown = 4,

        /// <summary>Radio</summary>
		[System.ComponentModel.Description("Radio")]
		Radio = 5,

        /// <summary>ComboBoxTable</summary>
		[System.ComponentModel.Description("ComboBoxTable")]
		ComboBoxTable = 6,

        /// <summary>MultiSelect</summary>
		[System.ComponentModel.Description("MultiSelect")]
		MultiSelect = 7,

        /// <summary>MultiSelectVertical</summary>
		[System.ComponentModel.Description("MultiSelectVertical")]
		MultiSelectVertical = 8,
    }
    
    /// <summary>Anonymous enumeration - a logical, char 1</summary>
	[EnumType("377bf67c-c66d-4cf6-93f0-f73f4e5ece74")]	
	public static class EAmfUIContainerDirection
    {
        /// <summary>Row</summary>
        [System.ComponentModel.Description("Row")]
        public const string Row = "Row";

        /// <summary>Column</summary>
        [System.ComponentModel.Description("Column")]
        public const string Column = "Column";

        /// <summary>Row Reverse</summary>
        [System.ComponentModel.Description("Row Reverse")]
        public const string RowReverse = "RowReverse";

        /// <summary>Column Reverse</summary>
        [System.ComponentModel.Description("Column Reverse")]
        public const string ColumnReverse = "ColumnReverse";
    }
    
    /// <summary>Anonymous enumeration - a logical, char 1</summary>
	[EnumType("a547f87f-24d8-4663-a427-b34bd68377a9")]	
	public static class EAmfUIContainerSize
    {
        /// <summary>Auto</summary>
        [System.ComponentModel.Description("Auto")]
        public const string Auto = "Auto";

        /// <summary>Remain</summary>
        [System.ComponentModel.Description("Remain")]
        public const string Remain = "Remain";
    }
    
    /// <summary>Anonymous enumeration - a logical, char 1</summary>
	[EnumType("8a2d0a39-4cbb-4a35-b5b6-eac95c20882a")]	
	public static class EAmfUIPaddingSize
    {
        /// <summary>Extra Large</summary>
        [System.ComponentModel.Description("Extra Large")]
        public const string XL = "XL";

        /// <summary>Large</summary>
        [System.ComponentModel.Description("Large")]
        public const string LG = "LG";

        /// <summary>Medium</summary>
        [System.ComponentModel.Description("Medium")]
        public const string MD = "MD";

        /// <summary>Small</summary>
        [System.ComponentModel.Description("Small")]
        public const string SM = "SM";

        /// <summary>Extra Small</summary>
        [System.ComponentModel.Description("Extra Small")]
        public const string XS = "XS";
    }
    
    /// <summary>Anonymous enumeration - a logical, char 1</summary>
	[EnumType("9ff24f76-0d54-458e-b17d-2b9e0bb7a295")]	
	public static class EAmfUIScrollBehavior
    {
        /// <summary>Auto</summary>
        [System.ComponentModel.Description("Auto")]
        public const string Auto = "Auto";

        /// <summary>Disabled</summary>
        [System.ComponentModel.Description("Disabled")]
        public const string Disabled = "Disabled";

        /// <summary>Hidden</summary>
        [System.ComponentModel.Description("Hidden")]
        public const string Hidden = "Hidden";

        /// <summary>Visible</summary>
        [System.ComponentModel.Description("Visible")]
        public const string Visible = "Visible";
    }
    
    /// <summary>Anonymous enumeration - a logical, char 1</summary>
	[EnumType("3a41c161-1225-479a-9fa2-35f875deb581")]	
	public static class EAmfUITriggerIterator
    {
        /// <summary>Default</summary>
        [System.ComponentModel.Description("Default")]
        public const string Default = "Default";

        /// <summary>First</summary>
        [System.ComponentModel.Description("First")]
        public const string First = "First";

        /// <summary>Last</summary>
        [System.ComponentModel.Description("Last")]
        public const string Last = "Last";

        /// <summary>Added</summary>
        [System.ComponentModel.Description("Added")]
        public const string Added = "Added";

        /// <summary>Removed</summary>
        [System.ComponentModel.Description("Removed")]
        public const string Removed = "Removed";
    }
    
    /// <summary>Anonymous enumeration - a logical, char 1</summary>
	[EnumType("d2ae2e7b-1432-404f-acb8-a2d98bcf4748")]	
	public static class EAmfUITriggerOperator
    {
        /// <summary>Equal</summary>
        [System.ComponentModel.Description("Equal")]
        public const string Equal = "eq";

        /// <summary>NotEqual</summary>
        [System.ComponentModel.Description("NotEqual")]
        public const string NotEqual = "ne";

        /// <summary>Greater</summary>
        [System.ComponentModel.Description("Greater")]
        public const string Greater = "gt";

        /// <summary>GreaterOrEqual</summary>
        [System.ComponentModel.Description("GreaterOrEqual")]
        public const string GreaterOrEqual = "ge";

        /// <summary>LessOrEqual</summary>
        [System.ComponentModel.Description("LessOrEqual")]
        public const string LessOrEqual = "le";

        /// <summary>Less</summary>
        [System.ComponentModel.Description("Less")]
        public const string Less = "lt";

        /// <summary>Intersect</summary>
        [System.ComponentModel.Description("Intersect")]
        public const string Intersect = "in";

        /// <summary>NotIntersect</summary>
        [System.ComponentModel.Description("NotIntersect")]
        public const string NotIntersect = "ni";

        /// <summary>Always</summary>
        [System.ComponentModel.Description("Always")]
        public const string Always = "al";
    }
    
    /// <summary>Anonymous enumeration - a logical, char 1</summary>
	[EnumType("43f1d8cb-600d-4175-8f38-ed2e7f6b2bb7")]	
	public static class EAmfUITriggerTargetOperation
    {
        /// <summary>Assign</summary>
        [System.ComponentModel.Description("Assign")]
        public const string Assign = "Assign";

        /// <summary>Add</summary>
        [System.ComponentModel.Description("Add")]
        public const string Add = "Add";

        /// <summary>Remove</summary>
        [System.ComponentModel.Description("Remove")]
        public const string Remove = "Remove";

        /// <summary>Copy</summary>
        [System.ComponentModel.Description("Copy")]
        public const string Copy = "Copy";
    }
}
#endregion ---- Auto generated code ----
