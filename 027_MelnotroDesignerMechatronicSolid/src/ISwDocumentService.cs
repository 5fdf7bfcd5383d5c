/*
 * Declares a document service that adds the active project's managed id, name and last
 * acknowledgement time, with property change notification.
 */
using System;
using System.ComponentModel;
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mechatronic.SolidWorks.Plugin
{
    public interface ISwDocumentService : IDocumentService, INotifyPropertyChanged
    {
        string ActiveProjectManagedGuid { get; set; }

        string ActiveProjectName { get; set; }

        DateTime ActiveProjectLastAcknowledgement { get; set; }

    }
}
