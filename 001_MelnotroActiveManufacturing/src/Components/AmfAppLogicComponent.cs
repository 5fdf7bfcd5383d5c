/*
 * Builds AmfApplication instances on request, handing each one a DI container, a source
 * description, a synchronization context and an optional caller context. The two CreateApplication
 * overloads differ only in which container the new application receives: the component's own
 * ComponentContainer, or one the caller passes in.
 */
using Melnotro.ActiveManufacturing.Connections;
using Melnotro.Infrastructure.Collections;
using Melnotro.Infrastructure.Composition;
using Melnotro.Infrastructure.Components;
using Melnotro.Infrastructure.Messaging;
using Melnotro.Infrastructure.Security;
using System.Collections.Generic;
using System.Threading;

namespace Melnotro.ActiveManufacturing.Components
{
    public class AmfAppLogicComponent : ComponentBase<IAmfAppLogicComponent>, IAmfAppLogicComponent
    {
        public AmfAppLogicComponent(IComponent owner, IDIContainer parentContainer, IEnumerable<IComponent> dependencies)
            : base(owner, parentContainer, dependencies)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes ComponentContainer, which comes from the base class, as the container argument.
        /// The caller's context is passed through unchanged and may be null.
        /// </summary>
        public IAmfApplication CreateApplication(IAmfSourceInfo sourceInfo, SynchronizationContext synchronizationContext, object context = null)
        {
            return new AmfApplication(ComponentContainer, sourceInfo, synchronizationContext, context);
        }

        public IAmfApplication CreateApplication(IAmfSourceInfo sourceInfo, IDIContainer parentContainer, SynchronizationContext synchronizationContext, object context = null)
        {
            return new AmfApplication(parentContainer, sourceInfo, synchronizationContext, context);
        }

        /// <summary>
        /// Left empty, so this component registers nothing of its own in its container.
        /// </summary>
        protected override void SetupComponentContainer()
        {
        }
    }
}
