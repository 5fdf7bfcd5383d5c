/*
 * Extension methods on IOutputGenerator that wrap its setup, wizard and page-generation calls with
 * typed arguments and results. Integer results become enums by cast, the project and publisher are
 * upcast to object, and the record types are cast to the I-prefixed types the generator takes.
 * GeneratePageSet returns the generator's integer result unchanged, and page interfaces are
 * fetched by index.
 */
using System;

namespace EDP
{   
    public static class IOutputGeneratorHelper
    {
        public static TDialogResult RunWizard(this IOutputGenerator outputgeneratorIntf, int argX, int argY)
        {
            System.Int32 RunWizard_result = outputgeneratorIntf.Internal_RunWizard(argX, argY);
            // A result with no matching TDialogResult member still casts without error.
            return (TDialogResult)RunWizard_result;
        }

        public static IProject GetProject(this IOutputGenerator outputgeneratorIntf)
        {
            System.Object GetProject_result = outputgeneratorIntf.Internal_GetProject();
            return GetProject_result as IProject;
        }

        public static IGeneratedPage GetPageInterface(this IOutputGenerator outputgeneratorIntf, int argPageIndex)
        {
            System.Object GetPageInterface_result = outputgeneratorIntf.Internal_GetPageInterface(argPageIndex);
            return GetPageInterface_result as IGeneratedPage;
        }

        public static void PredictOutputFileNames(this IOutputGenerator outputgeneratorIntf, DXP.IStrings argFiles)
        {
            System.Object argFiles_ = (System.Object)argFiles;
            outputgeneratorIntf.PredictOutputFileNames(argFiles_);
        }

        public static void Initialize(this IOutputGenerator outputgeneratorIntf, System.UInt32 argddress, System.UInt32 argCallBackHandle, IProject argProject, string argPredefinedOutput, string argDocumentPath)
        {
            System.Object argProject_ = (System.Object)argProject;
            outputgeneratorIntf.Initialize(argddress, argCallBackHandle, argProject_, argPredefinedOutput, argDocumentPath);
        }

        public static System.Int32 GeneratePageSet(this IOutputGenerator outputgeneratorIntf, InputValues argInputValues, PageOptionsRecord argPageOptions, PrinterOptionsRecord argPrinterOptions, System.UInt32 argOutputValues, IPublisher argPublisher)
        {
            // InputValues, PageOptionsRecord and PrinterOptionsRecord are cast to their I-prefixed
            // counterparts, while argOutputValues is passed on as a raw UInt32.
            IInputValues argInputValues_ = (IInputValues)argInputValues;
            IPageOptionsRecord argPageOptions_ = (IPageOptionsRecord)argPageOptions;
            IPrinterOptionsRecord argPrinterOptions_ = (IPrinterOptionsRecord)argPrinterOptions;
            System.Object argPublisher_ = (System.Object)argPublisher;
            System.Int32 GeneratePageSet_result = outputgeneratorIntf.GeneratePageSet(argInputValues_, argPageOptions_, argPrinterOptions_, argOutputValues, argPublisher_);
            return GeneratePageSet_result;
        }

        public static void SetPageOptionsToDefault(this IOutputGenerator outputgeneratorIntf, ref PageOptionsRecord argPageOptions)
        {
            // The record goes in as an IPageOptionsRecord and the generator may replace it. If
            // what comes back is not a PageOptionsRecord, it is wrapped in a new one, so the final
            // cast receives a PageOptionsRecord. A null result also goes through that constructor.
            IPageOptionsRecord argPageOptions_ = (IPageOptionsRecord)argPageOptions;
            outputgeneratorIntf.SetPageOptionsToDefault(ref argPageOptions_);
            if (!(argPageOptions_ is PageOptionsRecord))
            {
                argPageOptions_ = new PageOptionsRecord(argPageOptions_);
            }
            argPageOptions = (PageOptionsRecord)argPageOptions_;
        }
    }
}
