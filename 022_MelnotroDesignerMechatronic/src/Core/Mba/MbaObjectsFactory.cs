/*
 * Creates the mechatronic design data objects through a factory that MEF exports as
 * IMbaObjectsFactory, so callers get parts and designs only through the interface. Each Create
 * method returns a new instance per call, and no state is kept between calls.
 */
using System.ComponentModel.Composition;
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mechatronic.Core.Mba
{
    [Export(typeof(IMbaObjectsFactory))]
    public class MbaObjectsFactory : IMbaObjectsFactory
    {
        public IMbaPartBody CreateBodyPart()
        {
            return new MbaPartBody();
        }

        public IMbaPartPcb CreatePcbPart()
        {
            return new MbaPartPcb();
        }

        public IMbaDesignData CreateEmptyDesign()
        {
            return new MbaDesignData();
        }

        public IMbaPartMba CreateMbaPart()
        {
            return new MbaPartMba();
        }

        /// <summary>
        /// The objects are plain data, the same for every host application.
        /// </summary>
        public bool SupportsApplication(HostingApplicationType applicationId)
        {
            return true;
        }
    }
}
