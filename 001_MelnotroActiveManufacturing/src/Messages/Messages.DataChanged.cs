/*
 * Defines thirteen notification types. Each is a subclass of AmfAppMessageBase that adds no
 * members and only forwards the sender and the IAmfApplication to the base constructor. Because
 * none of these classes holds data of its own, the class type alone tells one change from another.
 * Whatever the base keeps from sender and app is all a receiver can read from any of them.
 */
namespace Melnotro.ActiveManufacturing.Messages
{
    public class DesignDataChangedMessage : AmfAppMessageBase
    {
        /// <summary>
        /// Both arguments go straight to the base. This constructor checks neither for null, so any
        /// such rule lives in AmfAppMessageBase.
        /// </summary>
        public DesignDataChangedMessage(object sender, IAmfApplication app)
            : base(sender, app)
        {
        }
    }

    /// <summary>
    /// This is a separate type from DesignDataChangedMessage and ManufacturerDataChangedMessage, so
    /// a change to data tied to both a design and a manufacturer can be told apart by its type
    /// alone.
    /// </summary>
    public class DesignSpecificManufacturerDataChangedMessage : AmfAppMessageBase
    {
        public DesignSpecificManufacturerDataChangedMessage(object sender, IAmfApplication app)
            : base(sender, app)
        {
        }
    }

    public class DfmReportChangedMessage : AmfAppMessageBase
    {
        public DfmReportChangedMessage(object sender, IAmfApplication app)
            : base(sender, app)
        {
        }
    }

    public class DfmRulesChangedMessage : AmfAppMessageBase
    {
        public DfmRulesChangedMessage(object sender, IAmfApplication app)
            : base(sender, app)
        {
        }
    }

    public class DimPreferencesChangedMessage : AmfAppMessageBase
    {
        public DimPreferencesChangedMessage(object sender, IAmfApplication app)
            : base(sender, app)
        {
        }
    }

    public class FabProfileChangedMessage : AmfAppMessageBase
    {
        public FabProfileChangedMessage(object sender, IAmfApplication app)
            : base(sender, app)
        {
        }
    }

    public class ManufacturerDataChangedMessage : AmfAppMessageBase
    {
        public ManufacturerDataChangedMessage(object sender, IAmfApplication app)
            : base(sender, app)
        {
        }
    }

    /// <summary>
    /// This is a distinct type from ManufacturerDataChangedMessage, so a change to the list itself
    /// is not confused with a change to one entry's data.
    /// </summary>
    public class ManufacturersListChangedMessage : AmfAppMessageBase
    {
        public ManufacturersListChangedMessage(object sender, IAmfApplication app)
            : base(sender, app)
        {
        }
    }

    public class ManufacturingOptionsChangedMessage : AmfAppMessageBase
    {
        public ManufacturingOptionsChangedMessage(object sender, IAmfApplication app)
            : base(sender, app)
        {
        }
    }

    public class ManufacturingTemplateChangedMessage : AmfAppMessageBase
    {
        public ManufacturingTemplateChangedMessage(object sender, IAmfApplication app)
            : base(sender, app)
        {
        }
    }

    public class PcbQuantityChangedMessage : AmfAppMessageBase
    {
        public PcbQuantityChangedMessage(object sender, IAmfApplication app)
            : base(sender, app)
        {
        }
    }

    public class PreferencesChangedMessage : AmfAppMessageBase
    {
        public PreferencesChangedMessage(object sender, IAmfApplication app)
            : base(sender, app)
        {
        }
    }

    /// <summary>
    /// A new notification follows the same pattern: derive from AmfAppMessageBase and pass sender
    /// and app through unchanged.
    /// </summary>
    public class QuoteChangedMessage : AmfAppMessageBase
    {
        public QuoteChangedMessage(object sender, IAmfApplication app)
            : base(sender, app)
        {
        }
    }
}
