/*
 * Connects the add-in to the running SolidWorks session. Initialize stores the host in a static
 * shared with the static helpers, wires the unit converters, subscribes to the host's document,
 * idle, file-open and shutdown events, and registers the attribute definitions. It must run before
 * ExecuteAction, FindDocumentInSessionDocuments or RegisteredAttributes are used. The document
 * events keep the project service pointed at the active file, and _docCount lets the idle handler
 * notice when documents close with none active. ExecuteAction runs a model change with host
 * preferences, visibility and feature-tree updates switched off, then restores them.
 */
using System;
using System.ComponentModel.Composition;
using System.Net.NetworkInformation;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.SolidSDK;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using System.Windows.Forms;
using Melnotro.Designer.Mechatronic.Plugin.Common;

namespace Melnotro.Designer.Mechatronic.SolidWorks.Plugin
{
	[Export(typeof (ISwHostingService))]
	[Export(typeof (IHostingEnvironmentService))]
	internal class SwHostingService : ISwHostingService, IHostingEnvironmentService, IApplicationSpecific, IDisposable
	{
		/// <summary>
		/// MEF fills these after construction; Initialize and the event handlers assume they are
		/// present.
		/// </summary>
		[Import] private IUiService _uiService;
		[Import] private ISwDocumentService _swDocumentService;
		[Import] private IMeasurementUnitsService _measurementUnitService;
		[Import] private IServerConnectionService _serverConnectionService;
		[Import] private SwModificationObserver _modificationObserver;
		[Import] private IProjectService projectService;

		/// <summary>
		/// Number of open host documents last seen. Initialize seeds it and the active-doc handler
		/// refreshes it, so the idle handler acts only once per change.
		/// </summary>
		private int _docCount;

		#region Solidworks event handlers

		/// <summary>
		/// Every document switch points the project service at the active file's path, or at null
		/// when nothing is active, and records the document count. Only the path is kept; the
		/// wrapper is disposed at the end of the using block.
		/// </summary>
		private int On_ActiveDocChangeNotifyEventHandler()
		{
			_uiService.ExceptionBarrier(() =>
			{
				using (var solidModelDoc = SwHostApp.SolidActiveDoc)
				{
					projectService.SetCurrentDocument(solidModelDoc?.PathName);
					_docCount = SwHostApp.DocumentCount;
				}
			});
			// The host's notify delegates return int, and 0 is returned regardless of what
			// happened inside the barrier.
			return 0;
		}

		/// <summary>
		/// Handles the case where no document is active. If the count differs from _docCount, the
		/// project is cleared once. Example: _docCount is 1 and the user closes that document, so
		/// the count becomes 0; SetCurrentDocument(null) runs and _docCount becomes 0, and later
		/// idle ticks see 0 == 0 and do nothing.
		/// </summary>
		private int On_IdleNotifyEventHandler()
		{
			_uiService.ExceptionBarrier(() =>
			{
				using (var solidModelDoc = SwHostApp.SolidActiveDoc)
				{
					if (solidModelDoc == null)
					{
						if (_docCount != SwHostApp.DocumentCount)
						{
							_docCount = SwHostApp.DocumentCount;
							projectService.SetCurrentDocument(null);
						}
					}
				}
			});
			return 0;
		}

		/// <summary>
		/// Points the project at the file just opened, using the name the host passes in.
		/// </summary>
		private int On_FileOpenEventHandler(string FileName)
		{
			_uiService.ExceptionBarrier(() => { projectService.SetCurrentDocument(FileName); });

			return 0;
		}

		/// <summary>
		/// On host shutdown, logs out with both flags false, disposes the host wrapper and clears
		/// the static so later static helpers see null. Any exception is discarded, so the handler
		/// still returns 0.
		/// </summary>
		private int On_HostApp_DestroyNotify()
		{
			try
			{
				_serverConnectionService.Logout(false, false);
				SolidSDKDisposer.DisposeObj(SwHostApp, true);
				SwHostApp = null;
			}
			catch (Exception)
			{
			}

			return 0;
		}

		/// <summary>
		/// Picks the physical address of the fastest interface whose address string has at least 12
		/// characters (six bytes as hex). The strict &gt; keeps the first of equally fast
		/// interfaces, and the result is an empty string when none qualifies. Example: a 100 Mbit/s
		/// adapter with a full address and a 1 Gbit/s adapter with an empty address give the first
		/// adapter's address.
		/// </summary>
		private string GetLocalMachineMacAddress()
		{
			var macAddress = "";
			long maxSpeed = -1;

			foreach (var nic in NetworkInterface.GetAllNetworkInterfaces())
			{
				var tempMac = nic.GetPhysicalAddress().ToString();
				if (nic.Speed > maxSpeed && !string.IsNullOrEmpty(tempMac) && tempMac.Length >= 12)
				{
					maxSpeed = nic.Speed;
					macAddress = tempMac;
				}
			}

			return macAddress;
		}

		/// <summary>
		/// Each login registers this machine under a fixed application id, keyed by the address
		/// from GetLocalMachineMacAddress, together with the login data.
		/// </summary>
		private void ServerConnectionService_OnLoggedInHandler(object sender, ServerConnectionDataEventArgs e)
		{
			var instance = new ApplicationInstanceData
			{
				Application = "SolidworksAppId",
				InstanceId = GetLocalMachineMacAddress()
			};

			_applicationInstanceRegistry.RegisterInstance(instance, e.Data);
		}

		#endregion

		[Import(typeof (IApplicationInstanceRegistryService))]
		private IApplicationInstanceRegistryService _applicationInstanceRegistry;

		/// <summary>
		/// Static, so it is shared by every instance and by the static helpers. Initialize sets it;
		/// Dispose and the shutdown handler clear it.
		/// </summary>
		public static SolidWorksApp SwHostApp { get; private set; }
		/// <summary>
		/// Published only by the last line of RegisterAttributes, after every definition has
		/// registered.
		/// </summary>
		public static RegisteredAttributes RegisteredAttributes { get; private set; }

		/// <summary>
		/// Parameter names stored on the attributes. RegisterAttributes adds them, and code that
		/// reads the values back has to use the same strings.
		/// </summary>
		public const string Parameter_CutoutExtrudedCutFeature_CutoutID = "MelnotroMechatronic_CutoutID";
		public const string Parameter_HoleExtrudedCutFeature_HoleID = "MelnotroMechatronic_HoleID";
		public const string Parameter_HoleExtrudedCutFeature_HoleIDs = "MelnotroMechatronic_HoleIDs";
		public const string Parameter_HoleExtrudedCutFeature_PlatedHoles = "MelnotroMechatronic_PlatedHoles";
		public const string Parameter_HoleExtrudedCutFeature_HolePlated = "MelnotroMechatronic_HolePlated";
		public const string Parameter_HoleExtrudedCutFeature_HoleAssociatedComponentDesignator = "MelnotroMechatronic_HoleAssociatedComponentDesignator";
		public const string Parameter_HoleExtrudedCutFeature_HoleIsRectangular = "MelnotroMechatronic_HoleIsRectangular";

		public const string Parameter_ComponentFeature_ComponentTypeId = "MelnotroMechatronic_ComponentTypeId";

		public const string Parameter_MultiRegionBoard_Region_Name = "MelnotroMechatronic_MultiRegionBoard_Region_Name";
		public const string Parameter_MultiRegionBoard_Region_IsFlex = "MelnotroMechatronic_MultiRegionBoard_Region_IsFlex";
		public const string Parameter_MultiRegionBoard_Region_LayerZBottom = "MelnotroMechatronic_MultiRegionBoard_Region_LayerZBottom";
		public const string Parameter_MultiRegionBoard_Region_LayerZTop = "MelnotroMechatronic_MultiRegionBoard_Region_LayerZTop";
		public const string Parameter_MultiRegionBoard_Region_IsLocked3d = "MelnotroMechatronic_MultiRegionBoard_Region_IsLocked3d";
		public const string Parameter_MultiRegionBoard_SheetMetalBendFoldIndex = "MelnotroMechatronic_SheetMetalBendFoldIndex";
		public const string Parameter_MultiRegionBoard_SheetMetalBendAngle = "MelnotroMechatronic_SheetMetalBendAngle";
		public const string Parameter_MultiRegionBoard_SheetMetalBendRadius = "MelnotroMechatronic_SheetMetalBendRadius";
		public const string Parameter_MultiRegionBoard_SheetMetalBendRegions = "MelnotroMechatronic_SheetMetalBendRegions";

		/// <summary>
		/// Each definition is created, given its parameters (name, value type, default 0 and the
		/// same options value), then registered. Parameters are always added before Register. The
		/// board-side and sketch definitions carry no parameters.
		/// </summary>
		private void RegisterAttributes()
		{
			var regAttr = new RegisteredAttributes() {BoardExtrusionFeatureAttributeDef = SwHostApp.DefineNewAttribute("MelnotroMechatronic_BoardExtrusionFeature")};
			regAttr.BoardExtrusionFeatureAttributeDef.Register();

			regAttr.BoardTopSideFaceAttributeDef = SwHostApp.DefineNewAttribute("MelnotroMechatronic_BoardTopSideFace");
			regAttr.BoardTopSideFaceAttributeDef.Register();

			regAttr.BoardBottomSideFaceAttributeDef = SwHostApp.DefineNewAttribute("MelnotroMechatronic_BoardBottomSideFace");
			regAttr.BoardBottomSideFaceAttributeDef.Register();

			regAttr.HoleExtrudedCutFeatureAttributeDef = SwHostApp.DefineNewAttribute("MelnotroMechatronic_HoleExtrudedCutFeature");
			regAttr.HoleExtrudedCutFeatureAttributeDef.AddParameter(Parameter_HoleExtrudedCutFeature_HoleID, (int) swParamType_e.swParamTypeString, 0, 2);
			regAttr.HoleExtrudedCutFeatureAttributeDef.AddParameter(Parameter_HoleExtrudedCutFeature_HoleIDs, (int) swParamType_e.swParamTypeString, 0, 2);
			regAttr.HoleExtrudedCutFeatureAttributeDef.AddParameter(Parameter_HoleExtrudedCutFeature_PlatedHoles, (int) swParamType_e.swParamTypeString, 0, 2);
			regAttr.HoleExtrudedCutFeatureAttributeDef.AddParameter(Parameter_HoleExtrudedCutFeature_HolePlated, (int) swParamType_e.swParamTypeInteger, 0, 2);
			regAttr.HoleExtrudedCutFeatureAttributeDef.AddParameter(Parameter_HoleExtrudedCutFeature_HoleAssociatedComponentDesignator, (int) swParamType_e.swParamTypeString, 0, 2);
			regAttr.HoleExtrudedCutFeatureAttributeDef.AddParameter(Parameter_HoleExtrudedCutFeature_HoleIsRectangular, (int) swParamType_e.swParamTypeInteger, 0, 2);
			regAttr.HoleExtrudedCutFeatureAttributeDef.Register();

			regAttr.CutoutExtrudedCutFeatureAttributeDef = SwHostApp.DefineNewAttribute("MelnotroMechatronic_CutoutExtrudedCutFeature");
			regAttr.CutoutExtrudedCutFeatureAttributeDef.AddParameter(Parameter_CutoutExtrudedCutFeature_CutoutID, (int) swParamType_e.swParamTypeString, 0, 2);
			regAttr.CutoutExtrudedCutFeatureAttributeDef.Register();

			regAttr.ComponentFeatureAttributeDef = SwHostApp.DefineNewAttribute("MelnotroMechatronic_ComponentFeature");
			regAttr.ComponentFeatureAttributeDef.AddParameter(Parameter_ComponentFeature_ComponentTypeId, (int) swParamType_e.swParamTypeString, 0, 2);
			regAttr.ComponentFeatureAttributeDef.Register();

			regAttr.MultiRegionBoardOutlineSketchFeatureAttributeDef = SwHostApp.DefineNewAttribute("MelnotroMechatronic_MultiRegionBoardOutlineSketchFeature");
			regAttr.MultiRegionBoardOutlineSketchFeatureAttributeDef.Register();

			regAttr.MultiRegionBoardCutoutSketchFeatureAttributeDef = SwHostApp.DefineNewAttribute("MelnotroMechatronic_MultiRegionBoardCutoutSketchFeature");
			regAttr.MultiRegionBoardCutoutSketchFeatureAttributeDef.Register();

			regAttr.MultiRegionBoardRegionAttributeDef = SwHostApp.DefineNewAttribute("MelnotroMechatronic_MultiRegionBoardRegionAttributeDef");
			regAttr.MultiRegionBoardRegionAttributeDef.AddParameter(Parameter_MultiRegionBoard_Region_Name, (int) swParamType_e.swParamTypeString, 0, 2);
			regAttr.MultiRegionBoardRegionAttributeDef.AddParameter(Parameter_MultiRegionBoard_Region_IsFlex, (int) swParamType_e.swParamTypeInteger, 0, 2);
			regAttr.MultiRegionBoardRegionAttributeDef.AddParameter(Parameter_MultiRegionBoard_Region_LayerZBottom, (int) swParamType_e.swParamTypeInteger, 0, 2);
			regAttr.MultiRegionBoardRegionAttributeDef.AddParameter(Parameter_MultiRegionBoard_Region_LayerZTop, (int) swParamType_e.swParamTypeInteger, 0, 2);
			regAttr.MultiRegionBoardRegionAttributeDef.AddParameter(Parameter_MultiRegionBoard_Region_IsLocked3d, (int) swParamType_e.swParamTypeInteger, 0, 2);
			regAttr.MultiRegionBoardRegionAttributeDef.Register();

			regAttr.MultiRegionBoardSheetMetalBendAttributeDef = SwHostApp.DefineNewAttribute("MelnotroMechatronic_MultiRegionBoardSheetMetalBend");
			regAttr.MultiRegionBoardSheetMetalBendAttributeDef.AddParameter(Parameter_MultiRegionBoard_SheetMetalBendFoldIndex, (int) swParamType_e.swParamTypeInteger, 0, 2);
			// The bend's angle (degrees), radius (board units) and the regions it acts on (names, ';'-separated).
			regAttr.MultiRegionBoardSheetMetalBendAttributeDef.AddParameter(Parameter_MultiRegionBoard_SheetMetalBendAngle, (int) swParamType_e.swParamTypeDouble, 0, 2);
			regAttr.MultiRegionBoardSheetMetalBendAttributeDef.AddParameter(Parameter_MultiRegionBoard_SheetMetalBendRadius, (int) swParamType_e.swParamTypeDouble, 0, 2);
			regAttr.MultiRegionBoardSheetMetalBendAttributeDef.AddParameter(Parameter_MultiRegionBoard_SheetMetalBendRegions, (int) swParamType_e.swParamTypeString, 0, 2);
			regAttr.MultiRegionBoardSheetMetalBendAttributeDef.Register();

			// Assigned last, so if any earlier step throws, the static keeps its previous value.
			RegisteredAttributes = regAttr;
		}

		/// <summary>
		/// Forwards unchanged to ExecuteAction; both names behave the same.
		/// </summary>
		public static void ExecuteWithoutSwGraphicsUpdate(Action action, ModelDoc2 modelDoc)
		{
			ExecuteAction(action, modelDoc);
		}

		/// <summary>
		/// Saves seven settings (default display colour, control background, rebuild feedback,
		/// macro-feature selection, host visibility, feature tree window and feature tree) and
		/// switches them for a quiet update. It then runs the action and restores each setting in
		/// finally, so an exception from the action still puts them back.
		/// </summary>
		public static void ExecuteAction(Action action, ModelDoc2 modelDoc)
		{
			var defDispScheme = SwHostApp.GetUserPreferenceDoubleValue((int) swUserPreferenceDoubleValue_e.swDefaultDisplayCol);
			var backCol = SwHostApp.UnsafeObject.UserControlBackground;
			var obt = SwHostApp.GetUserPreferenceToggle((int) swUserPreferenceToggle_e.swEnable3DRebuildRectFeedback);
			var normalSelectMacroFeature = SwHostApp.GetUserPreferenceToggle((int) swUserPreferenceToggle_e.swNormalSelectMacroFeature);
			var vis = SwHostApp.UnsafeObject.Visible;
			var featMgrTreeWindow = modelDoc.FeatureManager.EnableFeatureTreeWindow;
			var featMgrEnableFeatureTree = modelDoc.FeatureManager.EnableFeatureTree;

			SwHostApp.SetUserPreferenceDoubleValue((int) swUserPreferenceDoubleValue_e.swDefaultDisplayCol, 0);
			SwHostApp.UnsafeObject.UserControlBackground = false;
			SwHostApp.SetUserPreferenceToggle((int) swUserPreferenceToggle_e.swEnable3DRebuildRectFeedback, false);
			SwHostApp.SetUserPreferenceToggle((int) swUserPreferenceToggle_e.swNormalSelectMacroFeature, true);
			SwHostApp.UnsafeObject.Visible = false;
			modelDoc.FeatureManager.EnableFeatureTreeWindow = false;
			modelDoc.FeatureManager.EnableFeatureTree = false;

			// Graphics update is switched off only if the document has a first view; the nullable
			// keeps the previous value for restoring.
			var mview = (ModelView) modelDoc.GetFirstModelView();
			bool? prevEnableGUpdateMView = null;
			if (mview != null)
			{
				prevEnableGUpdateMView = mview.EnableGraphicsUpdate;
				mview.EnableGraphicsUpdate = false;
			}

			try
			{
				action();
			}
			finally
			{
				SwHostApp.SetUserPreferenceDoubleValue((int) swUserPreferenceDoubleValue_e.swDefaultDisplayCol, defDispScheme);
				SwHostApp.UnsafeObject.UserControlBackground = backCol;
				SwHostApp.SetUserPreferenceToggle((int) swUserPreferenceToggle_e.swEnable3DRebuildRectFeedback, obt);
				SwHostApp.SetUserPreferenceToggle((int) swUserPreferenceToggle_e.swNormalSelectMacroFeature, normalSelectMacroFeature);
				SwHostApp.UnsafeObject.Visible = vis;
				modelDoc.FeatureManager.EnableFeatureTreeWindow = featMgrTreeWindow;
				modelDoc.FeatureManager.EnableFeatureTree = featMgrEnableFeatureTree;

				// The same null check guards the restore, so .Value is read only when a previous
				// value was saved.
				if (mview != null)
				{
					mview.EnableGraphicsUpdate = prevEnableGUpdateMView.Value;
				}
			}
		}

		/// <summary>
		/// Linear scan of the host's open documents. Paths are compared case-insensitively with the
		/// invariant culture, the first match wins, and null means the file is not open.
		/// </summary>
		public static ModelDoc2 FindDocumentInSessionDocuments(string documentPath)
		{
			foreach (ModelDoc2 doc in (object[]) SwHostApp.UnsafeObject.GetDocuments())
			{
				if (doc.GetPathName().Equals(documentPath, StringComparison.InvariantCultureIgnoreCase))
				{
					return doc;
				}
			}

			return null;
		}

		#region ISwHostingService implementation

		/// <summary>
		/// Keeps the host, follows its document, idle and shutdown events, registers the add-in's attribute
		/// definitions and registers this machine after each login.
		/// </summary>
		public void Initialize(SolidWorksApp hostApp)
		{
			// The host is stored before RegisterAttributes runs, because that method defines
			// attributes through SwHostApp. The converters route PCB coordinates and metres
			// through the measurement service.
			SwHostApp = hostApp;
			SolidDocManager.Host = hostApp.UnsafeObject;
			SwUnitConverter.PcbToSw = _measurementUnitService.CoordsToMeters;
			SwUnitConverter.SwToPcb = _measurementUnitService.MetersToCoords;

			var app = hostApp.UnsafeObject;
			app.ActiveDocChangeNotify += On_ActiveDocChangeNotifyEventHandler;
			app.OnIdleNotify += On_IdleNotifyEventHandler;
			app.FileOpenPostNotify += On_FileOpenEventHandler;
			app.DestroyNotify += On_HostApp_DestroyNotify;

			RegisterAttributes();

			_serverConnectionService.OnLoggedInHandler += ServerConnectionService_OnLoggedInHandler;
			// Seeds the count the idle handler compares against.
			_docCount = SwHostApp.DocumentCount;
		}

		public bool SupportsApplication(HostingApplicationType applicationId)
		{
			return applicationId == HostingApplicationType.Solidworks;
		}

		/// <summary>
		/// Returns null when no project is active (empty guid) or the active document is missing or
		/// not an assembly. A non-assembly wrapper is disposed before returning; an assembly
		/// wrapper is returned for the caller to hold.
		/// </summary>
		public SolidModelDoc CurrentAssemblyDoc()
		{
			if (string.IsNullOrEmpty(_swDocumentService.ActiveProjectManagedGuid)) return null; // it means we are in plugin idle mode
			var solidModelDoc = SwHostApp.SolidActiveDoc;
			if (solidModelDoc == null || !solidModelDoc.IsAssembly)
			{
				SolidSDKDisposer.DisposeObj(solidModelDoc, false);
				return null;
			}

			return solidModelDoc;
		}

		/// <summary>
		/// Unwraps CurrentAssemblyDoc to the host's AssemblyDoc; a null result passes through.
		/// </summary>
		public AssemblyDoc GetCurrentAssembly()
		{
			return CurrentAssemblyDoc()?.UnsafeObject as AssemblyDoc;
		}

		#endregion

		#region IHostingEnvironmentService implementation

		public HostingApplicationType HostApp
		{
			get { return HostingApplicationType.Solidworks; }
		}

		public HostProduct HostProduct => HostProduct.SolidWorks;

		public bool IsHarnessSupported => false;

		/// <summary>
		/// The board is edited in the host's own documents; the add-in never locks it.
		/// </summary>
		public bool BoardModificationEnabled => true;

		/// <summary>
		/// The accessors store nothing, so subscribers are never called, which matches
		/// BoardModificationEnabled never changing.
		/// </summary>
		public event EventHandler<object> BoardModificationEnabledChanged
		{
			add { }
			remove { }
		}

		public bool IsMultiboardSupported => false;

		/// <summary>
		/// Asks the user for the board's assembly file; empty when none was chosen.
		/// </summary>
		public string GetPathToPcbAssembly()
		{
			using (var dialog = new OpenFileDialog { Multiselect = false, Filter = "PCB Assembly Files (*.sldasm)|*.sldasm" })
			{
				// GetTopWindowHandle supplies the active document as the dialog's owner window.
				return dialog.ShowDialog(GetTopWindowHandle()) == DialogResult.OK ? dialog.FileName : string.Empty;
			}
		}

		public RepositoryDomain Domain
		{
			get { return RepositoryDomain.Solidworks; }
		}

		public bool BoardDataCaseSensitive
		{
			get { return true; }
		}

		#endregion

		#region IDisposable implementation

		/// <summary>
		/// Releases the attribute definitions and clears both statics; because they are static,
		/// this affects every user of SwHostingService.
		/// </summary>
		public void Dispose()
		{
			RegisteredAttributes.Dispose();
			RegisteredAttributes = null;
			SwHostApp = null;
		}

		#endregion

		public bool InTestMode()
		{
			return false;
		}

		/// <summary>
		/// Neither command entry point is available in this host; both throw NotSupportedException.
		/// </summary>
		public void ExecuteApplicationCommand(string command, string parameters)
		{
			throw new NotSupportedException();
		}

		public void ExecuteApplicationCommandInView(string command, string parameters, object view = null)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Returns the active document wrapper as the owner window. It is null when no document is
		/// active, a case the handlers above allow for.
		/// </summary>
		public IWin32Window GetTopWindowHandle()
		{
			return SwHostApp.SolidActiveDoc;
		}
	}
}
