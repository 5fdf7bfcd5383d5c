/*
 * Obtains a BOM manager from the factory for several scopes: a project, a single document, either
 * of those paired with a PCB document, two documents to compare, or two system BOM files to
 * compare. Project and document arguments are upcast to object before the internal call. The
 * result is narrowed to IBomManager with as, so an unexpected type gives null. The options and
 * schema are then reached through IBomManagerHelper.
 */
using System;
using DXP;
using System.Drawing.Design;

namespace EDP
{
	public static class IBomManagerFactoryHelper
	{
		public static EDP.IBomManager GetManagerForProject(this EDP.IBomManagerFactory bommanagerfactoryIntf, IProject argProject)
		{
			object i=(object)argProject;
			return bommanagerfactoryIntf.Internal_GetManagerForProject(i) as EDP.IBomManager;
		}
		public static EDP.IBomManager GetManagerForDocument(this EDP.IBomManagerFactory bommanagerfactoryIntf, IDocument argDocument)
		{
			object i=(object)argDocument;
			return bommanagerfactoryIntf.Internal_GetManagerForDocument(i) as EDP.IBomManager;
		}
		public static EDP.IBomManager GetManagerForProjectPcb(this EDP.IBomManagerFactory bommanagerfactoryIntf, IProject argProject, IDocument argPcbDocument)
		{
			object i=(object)argProject;
			object j=(object)argPcbDocument;
			return bommanagerfactoryIntf.Internal_GetManagerForProjectPcb(i, j) as EDP.IBomManager;
		}
		public static EDP.IBomManager GetManagerForDocumentPcb(this EDP.IBomManagerFactory bommanagerfactoryIntf, IDocument argDocument, IDocument argPcbDocument)
		{
			object i=(object)argDocument;
			object j=(object)argPcbDocument;
			return bommanagerfactoryIntf.Internal_GetManagerForDocumentPcb(i, j) as EDP.IBomManager;
		}
		/// <summary>
		/// The target document goes to the internal call first and the source second, in that
		/// order; the system BOM comparison below uses the same order.
		/// </summary>
		public static EDP.IBomManager GetManagerForCompareDocuments(this EDP.IBomManagerFactory bommanagerfactoryIntf, IDocument argTargetDocument, IDocument argSourceDocument)
		{
			object i=(object)argTargetDocument;
			object j=(object)argSourceDocument;
			return bommanagerfactoryIntf.Internal_GetManagerForCompareDocuments(i, j) as EDP.IBomManager;
		}
		public static EDP.IBomManager GetManagerForCompareSystemBoms(this EDP.IBomManagerFactory bommanagerfactoryIntf, System.String argTargetSystemBomFileName, System.String argSourceSystemBomFileName)
		{
			return bommanagerfactoryIntf.Internal_GetManagerForCompareSystemBoms(argTargetSystemBomFileName, argSourceSystemBomFileName) as EDP.IBomManager;
		}
	}
}
