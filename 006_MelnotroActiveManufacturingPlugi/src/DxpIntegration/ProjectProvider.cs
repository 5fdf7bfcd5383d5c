/*
 * Listens to DXP document notifications, keeps only PCB and layer-stack PCB server documents, and
 * resolves each one to its PCB document (the parent PCB for layer-stack documents) wrapped in an
 * AmfProjectDocument. A view-activated notification replaces the active document and raises
 * DocumentActivated, while a before-close notification for the active file clears it and then
 * raises DocumentClosed. The constructor subscribes to the module's notifications and Dispose
 * unsubscribes, so notifications keep arriving until Dispose is called.
 */
using System;
using DXP;
using PCB;

namespace Melnotro.ActiveManufacturing.Plugin.DxpIntegration
{
    /// <summary>
    /// Provides info about changes in DXP project documents.
    /// In multi-layer output mode AMF uses a halted server document instead of the parent PCB document.
    /// To correctly track these changes we have to use a parent PCB document.
    /// </summary>
    internal class ProjectProvider : IDisposable
    {
        #region Constants

        private const string DocKindPcb = "PCB";
        private const string DocKindLsmPcb = "LsmPcbDoc";
        private const string NotificationTypeDocument = "melnotro.dxp.document";
        private const int NotificationCodeViewActivated = 3;
        private const int NotificationCodeBeforeClose = 19;

        #endregion

        #region Fields

        private readonly AmfDxpModule dxpModule;
        /// <summary>
        /// Starts as Empty and is only ever replaced with GetProjectDocument results, so consumers
        /// can test HasDocument without a null check.
        /// </summary>
        private AmfProjectDocument activeProjectDocument = AmfProjectDocument.Empty;

        #endregion

        #region Contructors

        public ProjectProvider(AmfDxpModule dxpModule)
        {
            this.dxpModule = dxpModule;

            dxpModule.NotificationEvent += DxpModule_NotificationEvent;
        }

        #endregion

        #region Methods

        public void Dispose()
        {
            dxpModule.NotificationEvent -= DxpModule_NotificationEvent;
        }

        private void DxpModule_NotificationEvent(object sender, DxpNotificationEventArgs e)
        {
            var dxpNotification = e.Notification;
            var dxpNotificationCode = dxpNotification.GetNotificationCode();

            // The type is checked before the data cast, so notifications of other types are
            // dropped early.
            if (dxpNotification.GetNotificationType() != NotificationTypeDocument)
                return;

            var dxpDocument = dxpNotification.GetNotificationData() as IDataForDocumentNotification;
            if (dxpDocument == null)
                return;

            var serverDocument = dxpDocument.GetServerDocument();
            if (serverDocument == null)
                return;

            // Filtering by kind here keeps the handler from reaching the exception branch in
            // GetProjectDocument.
            if (!CheckDxpDocumentCompatibility(serverDocument))
                return;

            switch (dxpNotificationCode)
            {
                case NotificationCodeViewActivated: // Document activated.
                    SetActiveDocument(serverDocument);
                    break;
                case NotificationCodeBeforeClose: // Document is being closed.
                    // Only closing the file whose name matches the active document's stored path,
                    // compared ignoring case, clears it. Closing any other document raises
                    // nothing.
                    if (ActiveProjectDocument.HasDocument && string.Equals(serverDocument.GetFileName(), ActiveProjectDocument.DocumentInfo.FullPath, StringComparison.OrdinalIgnoreCase))
                    {
                        // Clearing first raises ActiveDocumentChanged with Empty before
                        // DocumentClosed fires. Passing null yields Empty, so DocumentActivated is
                        // not raised.
                        SetActiveDocument(null);
                        NotifyDocumentClosed(serverDocument);
                    }
                    break;
            }
        }

        private void SetActiveDocument(IServerDocument document)
        {
            // DocumentActivated fires on every activation that resolves to a document, even when
            // the setter skipped ActiveDocumentChanged because the value was equal.
            ActiveProjectDocument = GetProjectDocument(document);

            if (ActiveProjectDocument.HasDocument)
                OnDocumentActivated(ActiveProjectDocument);
        }

        private void NotifyDocumentClosed(IServerDocument document)
        {
            OnDocumentClosed(GetProjectDocument(document));
        }

        private bool CheckDxpDocumentCompatibility(IServerDocument document)
        {
            var documentKind = document.GetKind();

            return documentKind == DocKindPcb || documentKind == DocKindLsmPcb;
        }

        private AmfProjectDocument GetProjectDocument(IServerDocument document)
        {
            IServerDocument pcbDocument = null;

            if (document != null)
            {
                switch (document.GetKind())
                {
                    case DocKindPcb:
                        pcbDocument = document;
                        break;
                    case DocKindLsmPcb:
                        // A layer-stack document is replaced by its parent PCB. If it has no
                        // parent, the method falls through to Empty.
                        pcbDocument = ((ILayerStackServerDocumentHelper)document).GetParentPcbDocument();
                        break;
                    default:
                        // A null document skips the switch and returns Empty, but any other kind
                        // throws.
                        throw new Exception("Unsupported document kind: " + document.GetKind());
                }
            }

            if (pcbDocument == null)
                return AmfProjectDocument.Empty;

            var documentInfo = new DocumentInfo(pcbDocument);

            return new AmfProjectDocument(documentInfo);
        }

        #endregion

        #region Properties

        public AmfProjectDocument ActiveProjectDocument
        {
            get { return activeProjectDocument; }
            private set
            {
                // When == reports the same document, no change event is raised, so reactivating
                // the current document only raises DocumentActivated.
                if (activeProjectDocument == value)
                    return;

                activeProjectDocument = value;
                OnActiveDocumentChanged(activeProjectDocument);
            }
        }

        #endregion

        #region Events

        public event EventHandler<AmfProjectDocumentEventArgs> ActiveDocumentChanged;

        protected void OnActiveDocumentChanged(AmfProjectDocument projectDocument)
        {
            // The null-conditional invoke makes raising the event with no subscribers a no-op.
            ActiveDocumentChanged?.Invoke(this, new AmfProjectDocumentEventArgs(projectDocument));
        }

        public event EventHandler<AmfProjectDocumentEventArgs> DocumentClosed;

        protected void OnDocumentClosed(AmfProjectDocument projectDocument)
        {
            DocumentClosed?.Invoke(this, new AmfProjectDocumentEventArgs(projectDocument));
        }

        public event EventHandler<AmfProjectDocumentEventArgs> DocumentActivated;

        protected void OnDocumentActivated(AmfProjectDocument projectDocument)
        {
            DocumentActivated?.Invoke(this, new AmfProjectDocumentEventArgs(projectDocument));
        }

        #endregion
    }
}
