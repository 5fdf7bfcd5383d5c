/*
 * Extends IDocumentService with paired getters and setters for three values of the active project:
 * its managed GUID as a string, its name, and its last acknowledgement time.
 */
using System;
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    public interface ISwDocumentService : IDocumentService
    {
        string GetActiveProjectManagedGuid();

        void SetActiveProjectManagedGuid(string argGuid);

        string GetActiveProjectName();

        void SetActiveProjectName(string argName);

        DateTime GetActiveProjectLastAcknowledgement();

        void SetActiveProjectLastAcknowledgement(DateTime argDateTime);
    }
}
