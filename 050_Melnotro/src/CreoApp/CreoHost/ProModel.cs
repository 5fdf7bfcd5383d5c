using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;


namespace CreoApp.CreoHost
{
	/// <summary>
	/// Wraps a native model handle. The release routine passed to the base is ProMdlWrapper_Free,
	/// which is a different entry point from ProMdlWrapper_Delete, the one DeleteModel calls.
	/// </summary>
	public class ProModel : CreoApiObject
	{

		/// <summary>
		/// Creates a new model object
		/// </summary>
		/// <param name="handle">Handle to a valid Creo model object retrieved using Creo Application API</param>
		public ProModel( IntPtr handle)
			: base(handle, ApiDelete)
		{
		}


		/// <summary>
		/// The specific type within the EnumProType type of the Creo model object such as Assembly, Part, Section, etc.
		/// </summary>
		public enum MdlType
		{
			/// <summary>
			/// The numeric values are passed to the native bridge as plain ints, so each value must
			/// match the native numbering exactly. Members are matched by value, not by their order
			/// in this list.
			/// </summary>
			PRO_UNUSED=-1,	/// Type unused <p/>
			PRO_ASSEMBLY=1,	/// An assembly <p/>
			PRO_PART=2,	/// A part <p/>
			PRO_DRAWING=4,	/// A drawing <p/>
			PRO_3DSECTION=7,	/// A 3d section <p/>
			PRO_2DSECTION=11,	/// A 2d section <p/>
			PRO_LAYOUT=19,	/// A layout <p/>
			PRO_DWGFORM=33,	/// A drawing format <p/>
			PRO_MFG=37,	/// A manufacturing object <p/>
			PRO_REPORT=105,	/// A manufacturing report <p/>
			PRO_MARKUP=116,	/// A markup <p/>
			PRO_DIAGRAM=121,	/// A diagram <p/>
			PRO_CE_SOLID=316,	/// CAE Solid model <p/>
			PRO_CE_DRAWING=315,	/// CAE Drawing model <p/>
		};

		/// <summary>
		/// File extensions of the various types of models. The model type is determined using ProMdlExtensionGet
		/// </summary>
		public enum MdlfileType
		{
			/// <summary>
			/// These values are not used by any call shown here. Many of them share numbers with
			/// MdlType, for example 2 for a part and 4 for a drawing.
			/// </summary>
			MDLFILE_UNUSED=-1,	/// File type unused <p/>
			MDLFILE_ASSEMBLY=1,	/// An assembly <p/>
			MDLFILE_PART=2,	/// A part <p/>
			MDLFILE_DRAWING=4,	/// A drawing <p/>
			MDLFILE_3DSECTION=7,	/// A three d section <p/>
			MDLFILE_2DSECTION=11,	/// A two d section <p/>
			MDLFILE_NOTEBOOK=19,	/// A notebook <p/>
			MDLFILE_DWGFORM=33,	/// A drawing format <p/>
			MDLFILE_MFG=37,	/// A manufacturing object <p/>
			MDLFILE_REPORT=105,	/// A manufacturing report <p/>
			MDLFILE_MARKUP=116,	/// A markup <p/>
			MDLFILE_DIAGRAM=121,	/// A diagram <p/>
			MDLFILE_CE_DRAWING=315,	/// CAE Drawing model <p/>
			MDLFILE_CE_SOLID=316,	/// CAE Solid model <p/>
			MDLFILE_CATIA_MODEL=819,	/// CATIA v4 file <p/>
			MDLFILE_UG=872,	/// Unigraphics file <p/>
			MDLFILE_SW_PART=886,	/// SolidWorks Part <p/>
			MDLFILE_SW_ASSEM=890,	/// SolidWorks Assembly <p/>
			MDLFILE_CATIA_PART=1013,	/// CATIA V5 Part model <p/>
			MDLFILE_CATIA_PRODUCT=1014,	/// CATIA V5 Assembly model <p/>
			MDLFILE_CATIA_CGR=1015,	/// CATIA V5 CGR or Catia V6 exported 3D model<p/>
		};

		[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProMdlWrapper_CurrentGet", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr ApiCurrentGet();

		/// <summary>
		/// Gets the current model
		/// </summary>
		/// <returns>Creo Model Object</returns>
		public static ProModel GetCurrent()
		{
			// A zero handle from the native side means there is no current model. That case
			// returns null, so no wrapper is built around a zero handle.
			IntPtr result = ApiCurrentGet();
			return result == IntPtr.Zero ? null : new ProModel(result);
		}

		[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProMdlWrapper_ByNameGet", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr ApiByNameGet(string modelName, int modelType);
		/// <summary>
		/// Gets or retrieves a model of the given name and type.
		/// </summary>
		/// <param name="modelName">The name of the model.</param>
		/// <param name="modelType">Type of the model.</param>
		/// <returns></returns>
		public static ProModel FindByName(string modelName, MdlType modelType)
		{
			// Returns null when the native lookup yields a zero handle. Callers must check for
			// null before using the result.
			IntPtr result = ApiByNameGet(modelName, (int)modelType);
			return result == IntPtr.Zero ? null : new ProModel(result);
		}

		[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProMdlWrapper_MdlnameRetrieve", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr ApiByNameRetrieve(string modelName, int modelType);
		/// <summary>
		/// Retrieves a model of the given name and type.
		/// </summary>
		/// <param name="modelName">The name of the model.</param>
		/// <param name="modelType">Type of the model.</param>
		/// <returns></returns>
		public static ProModel RetrieveByName(string modelName, MdlType modelType)
		{
			// Goes through a different entry point from FindByName, but uses the same convention:
			// a zero handle becomes null.
			IntPtr result = ApiByNameRetrieve(modelName, (int)modelType);
			return result == IntPtr.Zero ? null : new ProModel(result);
		}

		[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProMdlWrapper_Free", CallingConvention = CallingConvention.Cdecl)]
		static extern void ApiDelete(IntPtr handle);
		[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProMdlWrapper_Delete", CallingConvention = CallingConvention.Cdecl)]
		static extern void ApiModelDelete(IntPtr handle);

		/// <summary>
		/// Deletes the model from memory.
		/// </summary>
		public void DeleteModel()
		{
			// This calls ProMdlWrapper_Delete on the model itself, which is separate from freeing
			// this wrapper's handle. The wrapper object stays alive after the call.
			ApiModelDelete(Handle);
		}

		[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProMdlWrapper_ToModelitem", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr ApiToModelitem(IntPtr handle);

		/// <summary>
		/// Takes a model handle object and gets the corresponding ProModelitem,<p/>
		/// which is necessary to call functions that take the ProModelitem type as their first argument.
		/// </summary>
		/// <returns></returns>
		public ProModelitem ToModelItem()
		{
			// The returned handle is wrapped without a zero check. Callers can test
			// ProModelitem.IsValid to see whether a handle came back.
			return new ProModelitem(ApiToModelitem(Handle));
		}


		[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProMdlWrapper_ModelItemByNameGet", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr ApiModelItemByNameGet(IntPtr handle, int modelItemType, string modelItemName);

		/// <summary>
		/// Gets a model item (ProModelitem) given its type (ProType) and name.
		/// </summary>
		/// <param name="modelItemType">Type of the model item.</param>
		/// <param name="modelItemName">Name of the model item.</param>
		/// <returns></returns>
		public ProModelitem GetModelItemByName( ProType modelItemType, string modelItemName )
		{
			// The name is marshalled as UTF-16 because of CharSet.Unicode. A missing item is not
			// turned into null; test IsValid on the result instead.
			return new ProModelitem(ApiModelItemByNameGet(Handle, (int)modelItemType, modelItemName));
		}

		[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProMdlWrapper_ModelItemByIdGet", CallingConvention = CallingConvention.Cdecl)]
		static extern IntPtr ApiModelItemByIdGet(IntPtr handle, int modelItemType, int modelItemId );

		/// <summary>
		/// Gets a model item (ProModelitem) given its type (ProType) and ID.
		/// </summary>
		/// <param name="modelItemType">Type of the model item.</param>
		/// <param name="modelItemId">The model item ID.</param>
		/// <returns></returns>
		public ProModelitem GetModelItemById( ProType modelItemType, int modelItemId)
		{
			// As with the lookup by name, the result is always a new wrapper and never null, even
			// when the handle is zero.
			return new ProModelitem(ApiModelItemByIdGet(Handle, (int)modelItemType, modelItemId));
		}

		[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProMdlWrapper_Save", CallingConvention = CallingConvention.Cdecl)]
		static extern void ApiSave(IntPtr handle);

		/// <summary>
		/// Saves the model to disk.
		/// </summary>
		public void Save()
		{
			ApiSave(Handle);
		}

		[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProMdlWrapper_Rename", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		static extern void ApiRename(IntPtr handle, string newName);

		/// <summary>
		/// Renames the model. Takes into account all dependencies when assemblies etc. are renamed
		/// </summary>
		/// <param name="newName">The new name for the model.</param>
		public void Rename( string newName )
		{
			ApiRename(Handle, newName);
		}

		/// <summary>
		/// Reloads the image of the model in the graphics area.
		/// </summary>
		[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProMdlWrapper_Display", CallingConvention = CallingConvention.Cdecl)]
		static extern void ApiDisplay(IntPtr handle);
		public void Display()
		{
			ApiDisplay(Handle);
		}

		[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProMdlWrapper_TreetoolRefresh", CallingConvention = CallingConvention.Cdecl)]
		static extern void ApiTreetoolRefresh(IntPtr handle);

		/// <summary>
		/// Refreshes the model tree in Creo's graphics area
		/// </summary>
		public void TreetoolRefresh()
		{
			ApiTreetoolRefresh(Handle);
		}

		[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProMdlWrapper_TypeGet", CallingConvention = CallingConvention.Cdecl)]
		static extern int ApiTypeGet(IntPtr handle);

		/// <summary>
		/// Gets the type of the Creo model in the EnumProType type.<p/>
		/// All object types are of EnumProType except assemblies, parts and sections which have EnumProMdlType classifications.
		/// </summary>
		public MdlType ModelType { get { return (MdlType)ApiTypeGet(Handle); } }

		[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProMdlWrapper_IdGet", CallingConvention = CallingConvention.Cdecl)]
		static extern int ApiIdGet( IntPtr handle );

		/// <summary>
		/// Gets ID of the model.
		/// </summary>
		public int ModelId { get { return ApiIdGet(Handle); } }

		[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProMdlWrapper_MdlnameGet", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		static extern void ApiMdlnameGet(IntPtr handle, StringBuilder buffer, int capacity);

		/// <summary>
		/// Gets the name of the model. The root assembly and its components can be renamed by PDMLink. 
		/// To retrieve the default name in such a situation, use ProMdlDisplaynameGet.
		/// </summary>
		public string ModelName
		{
			get
			{
				// The buffer holds 300 characters, and that capacity is passed to the native side
				// as the limit for what it may write. It is a fresh buffer on every read.
				StringBuilder stringBuilder = new StringBuilder(300);
				ApiMdlnameGet(Handle, stringBuilder, stringBuilder.Capacity);
				return stringBuilder.ToString();
			}
		}

		[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProMdlWrapper_DisplaynameGet", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		static extern void ApiDisplaynameGet(IntPtr handle, int includeExtension, StringBuilder buffer, int capacity);

		/// <summary>
		/// Gets the Extended (invariant) name of the model.<p/>
		/// Refer to PTC documentation. 
		/// </summary>
		public string DisplayName
		{
			get
			{
				StringBuilder stringBuilder = new StringBuilder(300);
				// Passes 0 for includeExtension, so the name is requested without a file
				// extension.
				ApiDisplaynameGet(Handle, 0, stringBuilder, stringBuilder.Capacity);
				return stringBuilder.ToString();
			}
		}

		[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProMdlWrapper_DirectoryPathGet", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		static extern void ApiDirectoryPathGet(IntPtr handle, StringBuilder buffer, int capacity);

		/// <summary>
		/// Gets the path of the session directory containing the model.
		/// </summary>
		public string DirectoryPath
		{
			get
			{
				StringBuilder stringBuilder = new StringBuilder(300);
				// Uses the same 300-character buffer and passes its capacity as the limit, like
				// ModelName.
				ApiDirectoryPathGet(Handle, stringBuilder, stringBuilder.Capacity);
				return stringBuilder.ToString();
			}
		}

		/// <summary>
		/// The model's path: its session directory with its name; null while it has no directory.
		/// </summary>
		public string FullPath => string.IsNullOrEmpty(DirectoryPath) ? null : System.IO.Path.Combine(DirectoryPath, ModelName);

		[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProMdlWrapper_Erase", CallingConvention = CallingConvention.Cdecl)]
		static extern void ApiErase(IntPtr handle);
		[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProMdlWrapper_EraseAll", CallingConvention = CallingConvention.Cdecl)]
		static extern void ApiEraseAll(IntPtr handle);
		[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProMdlWrapper_EraseNotDisplayed", CallingConvention = CallingConvention.Cdecl)]
		static extern void ApiEraseNotDisplayed();

		/// <summary>
		/// Erases a model without using Creo's "File->Erase Current" menu.
		/// </summary>
		public void EraseModel()
		{
			ApiErase(Handle);
		}

		/// <summary>
		/// Erases the model and all its dependencies.
		/// </summary>
		public void EraseModelAll()
		{
			// Unlike EraseModel, this uses the EraseAll entry point on the same handle.
			ApiEraseAll(Handle);
		}

		/// <summary>
		/// Erases all unneeded models.
		/// </summary>
		public static void EraseNotDisplayed()
		{
			// This call is static because the native function takes no handle.
			ApiEraseNotDisplayed();
		}

		[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProMdlWrapper_ModificationVerify", CallingConvention = CallingConvention.Cdecl)]
		static extern int ApiModificationVerify( IntPtr handle );

		/// <summary>
		/// Checks if the Creo model has been modified.
		/// </summary>
		public bool IsModified { get { return 0 != ApiModificationVerify(Handle); } }

		[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProMdlWrapper_IsModifiable", CallingConvention = CallingConvention.Cdecl)]
		static extern int ApiIsModifiable( IntPtr handle, int showUI );

		/// <summary>
		/// Checks if the Creo model can be modified.
		/// </summary>
		public bool IsModifiable { get { return 0 != ApiIsModifiable(Handle, 0); } }

		[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProMdlWrapper_IsSaveAllowed", CallingConvention = CallingConvention.Cdecl)]
		static extern int ApiIsSaveAllowed( IntPtr handle, int showUI );

		/// <summary>
		/// Checks if saving the model is allowed. To prevent modifications set a model as read-only using ProMdlReadonlySet.
		/// </summary>
		public bool IsSaveAllowed { get { return 0 != ApiIsSaveAllowed(Handle, 0); } }

		[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProMdlWrapper_WindowGet", CallingConvention = CallingConvention.Cdecl)]
		static extern int ApiWindowGet( IntPtr handle );

		/// <summary>
		/// Gets the ID of the window in which the current model is displayed.
		/// </summary>
		public int WindowId { get { return ApiWindowGet(Handle); } }


		/// <summary>
		/// Unlike the other string getters, this one marshals as ANSI because of CharSet.Ansi. The
		/// capacity is therefore counted in single-byte characters.
		/// </summary>
		[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProMdlWrapper_VerstampGet", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
		static extern void ApiVerstampGet(IntPtr handle, StringBuilder buffer, int capacity);

		/// <summary>
		/// Gets version stamp. When a model is modified, the version stamp changes.
		/// </summary>
		public string VersionStamp
		{
			get
			{
				StringBuilder buffer = new StringBuilder(300);
				ApiVerstampGet(Handle, buffer, buffer.Capacity);
				return buffer.ToString();
			}
		}

		private delegate void EnumerateModelsDelegate(IntPtr model);
		[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProMdlWrapper_SessionModels", CallingConvention = CallingConvention.Cdecl)]
		static extern void ApiSessionModels(int modelType, EnumerateModelsDelegate callbackDelegate);

		/// <summary>
		/// Gets all the models in the session and returns a list of ProModel objects.
		/// </summary>
		/// <param name="modelType"></param>
		/// <returns></returns>
		public static IList<ProModel> SessionModels(MdlType modelType)
		{
			List<ProModel> models = new List<ProModel>();
			// The delegate is held in a local that is passed straight into the native call. It
			// stays reachable for the whole synchronous enumeration.
			EnumerateModelsDelegate callback = delegate(IntPtr handle)
			{
				// Zero handles from the callback are skipped, so the list only ever holds non-null
				// wrappers. If nothing is reported, an empty list is returned.
				if (handle != IntPtr.Zero)
				{
					// Each wrapper takes a handle that will be released through
					// ProMdlWrapper_Free.
					models.Add(new ProModel(handle));
				}
			};
			ApiSessionModels((int)modelType, callback);
			return models;
		}

		[DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProMdlWrapper_ModelFileCopy", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
		static extern int ApiModelFileCopy(int modelType, string fromName, string toName);
		/// <summary>
		/// Copies a model (and its dependents) currently in session to another model in the specified directory in its disk.
		/// </summary>
		/// <param name="modelType"></param>
		/// <param name="fromName"></param>
		/// <param name="toName"></param>
		/// <returns></returns>
		public static bool ModelFileCopy(MdlType modelType, string fromName, string toName)
		{
			// A native status of 0 means success. Any other code becomes false, and the code
			// itself is not kept.
			return ApiModelFileCopy((int)modelType, fromName, toName) == 0;
		}

		/// <summary>
		/// Casts to a solid.
		/// </summary>
		/// <returns>ProSolid if model is of type PRO_PART or PRO_ASSEMBLY, else <c>null</c>.</returns>
		public ProSolid AsSolid()
		{
			// ModelType is read through the native call up to twice here. A part returns after the
			// first comparison.
			if (ModelType == MdlType.PRO_PART || ModelType == MdlType.PRO_ASSEMBLY)
			{
				// The new solid wraps the same Handle as this object.
				return new ProSolid(Handle);
			}
			return null;
		}

		/// <summary>
		/// Casts to a part. 
		/// </summary>
		/// <returns>ProPart if model is of type PRO_PART, else <c>null</c>.</returns>
		public ProPart AsPart()
		{
			// Only PRO_2DSECTION maps to a section in AsSection, while this method accepts only
			// PRO_PART.
			if (ModelType != MdlType.PRO_PART) return null;
			return new ProPart(Handle);
		}

		/// <summary>
		/// Casts to an assembly.
		/// </summary>
		/// <returns>ProAssembly if model is of type PRO_ASSEMBLY, else <c>null</c>.</returns>
		public ProAssembly AsAssembly()
		{
			if (ModelType != MdlType.PRO_ASSEMBLY) return null;
			return new ProAssembly(Handle);
		}

		/// <summary>
		/// Casts to a section.
		/// </summary>
		/// <returns>ProSection if model is of type PRO_2DSECTION, else <c>null</c>.</returns>
		public ProSection AsSection()
		{
			if (ModelType != MdlType.PRO_2DSECTION) return null;
			return new ProSection(Handle);
		}
	}
}
