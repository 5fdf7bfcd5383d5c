/*
 * Extensions that let callers drive an IHighlightedModelEditor with typed arguments: each widens
 * the DXP.IExternalForm, and the listener where there is one, to object and forwards the rest
 * unchanged to the same-named interface member. Pin names travel as one list string, passed
 * through without parsing, so its format is whatever the editor expects.
 */
namespace SCH
{
    using DXP;
    using EDP;
    using System;
    using System.Windows.Forms;

    public static class IHighlightedModelEditorHelper
    {
        public static void HighLightComponentPins(this IHighlightedModelEditor highlightedmodeleditorIntf, DXP.IExternalForm argExternalForm, System.String argPinNameList, System.Int32 argHighlightColor, System.Int32 argNonHighlightColor)
        {
            object externalForm = (object)(argExternalForm);
            // Colors are already Int32, so these casts leave the values unchanged; they are
            // forwarded as raw integers with no range check.
            int highlightColor = (int)(argHighlightColor);
            int nonHighlightColor = (int)(argNonHighlightColor);
            highlightedmodeleditorIntf.HighLightComponentPins(externalForm, argPinNameList, highlightColor, nonHighlightColor);
        }// HighLightComponentPins()
        public static void ShowSpecifiedPinsOnly(this IHighlightedModelEditor highlightedmodeleditorIntf, DXP.IExternalForm argExternalForm, System.String argPinNameList)
        {
            object externalForm = (object)(argExternalForm);
            highlightedmodeleditorIntf.ShowSpecifiedPinsOnly(externalForm, argPinNameList);
        }// ShowSpecifiedPinsOnly()
        public static void ShowPinsAsSelected(this IHighlightedModelEditor highlightedmodeleditorIntf, DXP.IExternalForm argExternalForm, System.String argPinNameList)
        {
            object externalForm = (object)(argExternalForm);
            highlightedmodeleditorIntf.ShowPinsAsSelected(externalForm, argPinNameList);
        }// ShowPinsAsSelected()
        /// <summary>
        /// Model name and datafile path go to the editor as given, alongside the pin list.
        /// </summary>
        public static void DrawModel_PinsSelected(this IHighlightedModelEditor highlightedmodeleditorIntf, DXP.IExternalForm argExternalForm, System.String argModelName, System.String argDatafilePath, System.String argPinNameList)
        {
            object externalForm = (object)(argExternalForm);
            highlightedmodeleditorIntf.DrawModel_PinsSelected(externalForm, argModelName, argDatafilePath, argPinNameList);
        }// DrawModel_PinsSelected()
        /// <summary>
        /// The listener is passed as a plain object reference; nothing here keeps a copy of it or
        /// unregisters it.
        /// </summary>
        public static void RegisterListener(this IHighlightedModelEditor highlightedmodeleditorIntf, DXP.IExternalForm argExternalForm, IModelEditorSelectionListener argListener)
        {
            object externalForm = (object)(argExternalForm);
            object listener = (object)(argListener);
            highlightedmodeleditorIntf.RegisterListener(externalForm, listener);
        }// RegisterListener()
    }
}
