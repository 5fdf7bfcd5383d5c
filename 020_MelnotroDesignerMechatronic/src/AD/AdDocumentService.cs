/*
 * Provides an IDocumentService through MEF composition, keeping a notification-suspension flag and
 * reporting the current document kind.
 */
using System.ComponentModel.Composition;
using Melnotro.Designer.Mechatronic.AD;
using Melnotro.Designer.Mechatronic.Architecture;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Daisho;
using Melnotro.Designer.Mechatronic.Contracts.Daisho.FlexRib;
using Melnotro.Designer.Mechatronic.Contracts.Daisho.Export;
using Melnotro.Designer.Mechatronic.CustomMessages;
using System.Security.Cryptography;
using Melnotro.Designer.Mechatronic.AD.Views;
using Melnotro.Designer.Mechatronic.Contracts.Host;
using Melnotro.Designer.Mechatronic.Data;
using Melnotro.Designer.Mechatronic.Contracts.Host.Helpers;
using Melnotro.Designer.Mechatronic.Contracts.ModelInterfaces;
using Melnotro.Designer.Mechatronic.PanelUndo;

namespace Melnotro.Designer.Mechatronic.AD
{
	/// <summary>
	/// The MEF Export attribute registers this class under the IDocumentService contract, so
	/// consumers obtain it by importing that interface rather than constructing it.
	/// </summary>
	[Export(typeof(IDocumentService))]
	class AdDocumentService : IDocumentService
	{
        private bool _documentNotificationsSuspended;

        /// <summary>
        /// The setter only stores the value, so changing it triggers nothing by itself.
        /// </summary>
        public bool DocumentNotificationsSuspended
        {
            get 
            {
                return _documentNotificationsSuspended; 
            }
            set
            {
                _documentNotificationsSuspended = value;
            }
        }
        /// <summary>
        /// Returns DocumentKind.Unknown on every call, so callers never get null here despite the
        /// nullable return type.
        /// </summary>
        public DocumentKind? CurrentDocumentKind()
        {
            return DocumentKind.Unknown;
        }
	}
   	class CopperExporter
    {

    }

}
