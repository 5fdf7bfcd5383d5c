// The composition service the add-ins' UI objects satisfy their imports from (044's RemoteActions, 027's SolidWorks
// components); the host module sets it before it creates any UI. No part held the class; only the member its callers
// use is written.
using Melnotro.Designer.Mechatronic.Contracts.Composition;

namespace Melnotro.Designer.Mechatronic
{
    public class UiFactory
    {
        public static IComponentCompositionService ComponentCompositionServiceInstance { get; set; }
    }
}
