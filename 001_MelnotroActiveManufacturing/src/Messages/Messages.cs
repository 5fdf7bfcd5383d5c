/*
 * Declares two more member-less subclasses of AmfAppMessageBase, one for the app state and one for
 * its details. They differ only by type, and each passes sender and app unchanged to the base
 * constructor.
 */
namespace Melnotro.ActiveManufacturing.Messages
{
    public class AppStateChangedMessage
    : AmfAppMessageBase
    {
        // ***********************************************
        //       ctor
        // ***********************************************
        public AppStateChangedMessage(object sender, IAmfApplication app)
            : base(sender, app)
        {
        }
    }

    public class AppStateDetailsChangedMessage
    : AmfAppMessageBase
    {
        // ***********************************************
        //       ctor
        // ***********************************************
        public AppStateDetailsChangedMessage(object sender, IAmfApplication app)
            : base(sender, app)
        {
        }
    }
}
