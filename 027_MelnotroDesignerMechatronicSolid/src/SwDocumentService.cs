/*
 * Keeps project metadata as custom properties on the active SolidWorks document, and is exported
 * through MEF under two service contracts. The ActiveProject* properties look up the active
 * document on every access and pass through the static GetDocumentCustomProperty and
 * SetDocumentCustomProperty helpers, so nothing is cached in the object. With no active document,
 * setters do nothing, the string getters return null and the timestamp getter returns
 * DateTime.MinValue. The notification-suspension flag is the only member here that raises
 * PropertyChanged.
 */
using System;
using System.ComponentModel.Composition;
using System.Globalization;
using Melnotro.Designer.Mechatronic.Contracts;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace Melnotro.Designer.Mechatronic.SolidWorks.Plugin
{
    [Export(typeof(IDocumentService))]
    [Export(typeof(ISwDocumentService))]
    partial class SwDocumentService : ISwDocumentService, IDocumentService, System.ComponentModel.INotifyPropertyChanged
    {
        private bool _documentNotificationsSuspended;

        public bool DocumentNotificationsSuspended
        {
            get => _documentNotificationsSuspended;
            // PropertyChanged is raised on every assignment, even when the new value equals the
            // old one.
            set
            {
                _documentNotificationsSuspended = value;
                PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(nameof(DocumentNotificationsSuspended)));
            }
        }

        /// <summary>
        /// These strings are the custom-property keys in the document, so renaming one means
        /// properties already written under the old key are no longer found.
        /// </summary>
        public const string PartPropertyName_PartType = "Mechatronic Part Type";
        public const string PartPropertyName_ComponentTypeId = "Mechatronic Component Type ID";
        public const string PartPropertyName_ModelDisplayName = "Mechatronic Model Display Name";
        public const string PartPropertyName_ModelFileHash = "Mechatronic Model File Hash";
        public const string PartPropertyName_ModelIdOnServer = "Mechatronic Model ID on Server";
        public const string PartPropertyName_ModelIsFree3dBody = "Mechatronic Model Is Free 3d Body";
        public const string PartPropertyName_ManagedProjectGuid = "ManagedProjectGuid";
        public const string PartPropertyName_ManagedProjectName = "ManagedProjectName";

        public const string PartPropertyName_LastAcknoledgement = "LastAcknoledgement";

        public const string PartPropertyName_CSTranslationX = "Mechatronic_CSTranslationX";
        public const string PartPropertyName_CSTranslationY = "Mechatronic_CSTranslationY";
        public const string PartPropertyName_CopperLayerStorage = "Mechatronic CopperLayer Storage";
        public const string PartType_Component = "Component";
        public const string PartType_CopperLayer = "CopperLayer";

        public const string AssemblyPropertyName_RegionComponents = "Region Components Assembly";

        /// <summary>
        /// Both a missing property and one that fails to parse give DateTime.MinValue, so callers
        /// cannot tell them apart. For example, a stored value of "abc" fails the exact parse and
        /// returns MinValue.
        /// </summary>
        DateTime GetActiveProjectLastAcknowledgement()
        {
            var doc = SwHostingService.SwHostApp.SolidActiveDoc?.UnsafeObject;
            var dtString = doc == null ? null : GetDocumentCustomProperty(doc, PartPropertyName_LastAcknoledgement);
            if (string.IsNullOrEmpty(dtString))
            {
                return DateTime.MinValue;
            }
            else
            {
                try
                {
                    // The exact "O" pattern matches what SetActiveProjectLastAcknowledgement
                    // writes, so a value this class stored parses back. Text written in another
                    // format is rejected.
                    return DateTime.TryParseExact(dtString, "O", CultureInfo.InvariantCulture, DateTimeStyles.None, out var value)
                        ? value
                        : DateTime.MinValue;
                }
                catch
                {
                    return DateTime.MinValue;
                }
            }
        }

        void SetActiveProjectLastAcknowledgement(DateTime argDateTime)
        {
            var doc = SwHostingService.SwHostApp.SolidActiveDoc?.UnsafeObject;
            if (doc != null)
            {
                // The round-trip "O" format keeps the full precision, so the getter's exact parse
                // can read the value back.
                var newString = argDateTime.ToString("O");
                SetDocumentCustomProperty(doc, PartPropertyName_LastAcknoledgement, newString);
            }
        }

        string GetActiveProjectManagedGuid()
        {
            var doc = SwHostingService.SwHostApp.SolidActiveDoc?.UnsafeObject;
            return doc == null ? null : GetDocumentCustomProperty(doc, PartPropertyName_ManagedProjectGuid);
        }

        string GetActiveProjectName()
        {
            var doc = SwHostingService.SwHostApp.SolidActiveDoc?.UnsafeObject;
            return doc == null ? null : GetDocumentCustomProperty(doc, PartPropertyName_ManagedProjectName);
        }


        void SetActiveProjectName(string argName)
        {
            var doc = SwHostingService.SwHostApp.SolidActiveDoc?.UnsafeObject;
            if (doc != null)
            {
                SetDocumentCustomProperty(doc, PartPropertyName_ManagedProjectName, argName);
            }
        }

        void SetActiveProjectManagedGuid(string argGuid)
        {
            var doc = SwHostingService.SwHostApp.SolidActiveDoc?.UnsafeObject;
            if (doc != null)
            {
                SetDocumentCustomProperty(doc, PartPropertyName_ManagedProjectGuid, argGuid);
            }
        }

        public static string GetDocumentCustomProperty(ModelDoc2 part, string property)
        {
            var modelDocExt = part?.Extension;
            // The empty-string indexer selects the document-level custom property manager rather
            // than one tied to a configuration. A null part or manager falls through to
            // string.Empty, not null.
            var custPropMgr = modelDocExt?[""];
            if (custPropMgr != null)
            {
                return custPropMgr.Get(property);
            }

            return string.Empty;
        }

        /// <summary>
        /// Unlike the getter, this method has no null guards, so part must be a non-null document.
        /// </summary>
        public static void SetDocumentCustomProperty(ModelDoc2 part, string property, string value)
        {
            var modelDocExt = part.Extension;
            var custPropMgr = modelDocExt[""];

            // A property that is absent, or that holds an empty string, goes down the Add2 path as
            // a text property. Any property with a non-empty value is overwritten with Set.
            if (string.IsNullOrEmpty(custPropMgr.Get(property)))
            {
                custPropMgr.Add2(property, (int)swCustomInfoType_e.swCustomInfoText, value);
            }
            else
            {
                custPropMgr.Set(property, value);
            }
        }

        /// <summary>
        /// Writes each (name, value) pair from the component type onto the part document in list
        /// order. A null property list leaves the document unchanged.
        /// </summary>
        public static void SetComponentTypeCustomProperties(BoardComponentType componentType, ModelDoc2 partModelDoc)
        {
            var props = componentType.Properties;
            if (props == null)
            {
                return;
            }
            foreach (var prop in props)
            {
                SetDocumentCustomProperty(partModelDoc, prop.Item1, prop.Item2);
            }
        }

        #region ISwDocumentService

        /// <summary>
        /// These properties have no backing field. Each get and set reaches the active document,
        /// and their setters raise no PropertyChanged.
        /// </summary>
        public string ActiveProjectManagedGuid { get => GetActiveProjectManagedGuid(); set => SetActiveProjectManagedGuid(value); }
        public string ActiveProjectName { get => GetActiveProjectName(); set => SetActiveProjectName(value); }
        public DateTime ActiveProjectLastAcknowledgement { get => GetActiveProjectLastAcknowledgement(); set => SetActiveProjectLastAcknowledgement(value); }

        #endregion
        /// <summary>
        /// Of the members shown, only the DocumentNotificationsSuspended setter raises this event.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
    }
}
