/*
 * Declares UI entry points; ExceptionBarrier takes an Action to run, and the license subscription
 * check returns a bool.
 */
using System;

namespace Melnotro.Designer.EdmdCollaboration.Interfaces
{
    internal interface IUiService
    {
        void Initialize();

        void ShowCollaborationUi();

        void ShowImportBaselineUi();

        void ExceptionBarrier(Action action);

        void OnCurrentDocumentChanged();

        bool CheckLicenseSubscriptionActive();
    }
}
