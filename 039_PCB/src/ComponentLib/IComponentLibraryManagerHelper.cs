/*
 * Adds typed extension methods over IComponentLibraryManager. Each one calls the matching hidden
 * internal_ member, which returns an untyped object, and converts that result with the as operator
 * to the interface callers work with. DestroyAbstractObject goes the other way, widening a typed
 * argument to object before forwarding it.
 */
using Melnotro.Designer;
using Melnotro.Designer.DbLib;
using Melnotro.Designer.DbLib.Enums;
using Melnotro.Designer.Framework;
using Melnotro.Designer.Events;
namespace ComponentLib
{
	public static class IComponentLibraryManagerHelper
	{
		public static IComponentLibraryDocument GetComponentLibraryByFileName(this IComponentLibraryManager componentlibrarymanagerIntf, string argFileName)
		{
			object tmpRes = componentlibrarymanagerIntf.internal_GetComponentLibraryByFileName(argFileName);
			// The as operator yields null rather than throwing when the host returns null or an
			// object that does not implement IComponentLibraryDocument, so callers must null-check
			// the result instead of waiting for an exception.
			return tmpRes as IComponentLibraryDocument;
		}

		public static IComponentLibraryDocument GetCurrentComponentLibrary(this IComponentLibraryManager componentlibrarymanagerIntf)
		{
			object tmpRes = componentlibrarymanagerIntf.internal_GetCurrentComponentLibrary();
			return tmpRes as IComponentLibraryDocument;
		}

		/// <summary>
		/// Follows the same pattern as the lookups: the file name goes to the host unchanged and
		/// the result is cast with as. A null result and an incompatible one therefore both reach
		/// the caller as null.
		/// </summary>
		public static IComponentLibraryDocument CreateComponentLibrary(this IComponentLibraryManager componentlibrarymanagerIntf, string argFileName)
		{
			object tmpRes = componentlibrarymanagerIntf.internal_CreateComponentLibrary(argFileName);
			return tmpRes as IComponentLibraryDocument;
		}

		public static IComponentSet CreateComponentSet(this IComponentLibraryManager componentlibrarymanagerIntf)
		{
			object tmpRes = componentlibrarymanagerIntf.internal_CreateComponentSet();
			return tmpRes as IComponentSet;
		}

		public static IModelLink CreateModelLink(this IComponentLibraryManager componentlibrarymanagerIntf)
		{
			object tmpRes = componentlibrarymanagerIntf.internal_CreateModelLink();
			return tmpRes as IModelLink;
		}

		public static IModelChoice CreateModelChoice(this IComponentLibraryManager componentlibrarymanagerIntf)
		{
			object tmpRes = componentlibrarymanagerIntf.internal_CreateModelChoice();
			return tmpRes as IModelChoice;
		}

		public static IRequiredParameter CreateRequiredParameter(this IComponentLibraryManager componentlibrarymanagerIntf)
		{
			object tmpRes = componentlibrarymanagerIntf.internal_CreateRequiredParameter();
			return tmpRes as IRequiredParameter;
		}

		public static IRequiredModel CreateRequiredModel(this IComponentLibraryManager componentlibrarymanagerIntf)
		{
			object tmpRes = componentlibrarymanagerIntf.internal_CreateRequiredModel();
			return tmpRes as IRequiredModel;
		}

		public static IParameter CreateParameter(this IComponentLibraryManager componentlibrarymanagerIntf)
		{
			object tmpRes = componentlibrarymanagerIntf.internal_CreateParameter();
			return tmpRes as IParameter;
		}

		public static IGroup CreateGroup(this IComponentLibraryManager componentlibrarymanagerIntf)
		{
			object tmpRes = componentlibrarymanagerIntf.internal_CreateGroup();
			return tmpRes as IGroup;
		}

		public static IComponentDefinition CreateComponentDefinition(this IComponentLibraryManager componentlibrarymanagerIntf)
		{
			object tmpRes = componentlibrarymanagerIntf.internal_CreateComponentDefinition();
			return tmpRes as IComponentDefinition;
		}

		public static void DestroyAbstractObject(this IComponentLibraryManager componentlibrarymanagerIntf, IAbstractObject argbstractObject)
		{
			object tmpargbstractObject = argbstractObject;
			// Instance members bind before extension methods, so this call reaches the interface's
			// object-typed DestroyAbstractObject rather than recursing into this helper; the typed
			// parameter only narrows what callers may pass.
			componentlibrarymanagerIntf.DestroyAbstractObject(tmpargbstractObject);
		}

		/// <summary>
		/// The library document interface has no template factory, so code that needs a new
		/// template or template parameter has to go through a manager.
		/// </summary>
		public static IComponentTemplate CreateTemplate(this IComponentLibraryManager componentlibrarymanagerIntf)
		{
			object tmpRes = componentlibrarymanagerIntf.internal_CreateTemplate();
			return tmpRes as IComponentTemplate;
		}

		public static IComponentTemplateParameter CreateTemplateParameter(this IComponentLibraryManager componentlibrarymanagerIntf)
		{
			object tmpRes = componentlibrarymanagerIntf.internal_CreateTemplateParameter();
			return tmpRes as IComponentTemplateParameter;
		}
	}
}
