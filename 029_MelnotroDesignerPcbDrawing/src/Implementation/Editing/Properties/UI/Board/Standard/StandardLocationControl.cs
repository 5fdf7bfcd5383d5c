/*
 * Edits the X and Y of a model item's Location through two length boxes. A full refresh, or a
 * change to Location, copies the point into the boxes. Committing either box writes back a new
 * point.
 */
namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.UI.Board.Standard
{
    using System;
    using System.ComponentModel;
    using System.Windows;
    using Interfaces.Data.Document.Page.Items.Board.Standard;

    public partial class StandardLocationControl : StandardBaseControl
    {
        public StandardLocationControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Values go through the base NotifyObject, so assigning here also subscribes to the model
        /// and starts the refresh.
        /// </summary>
        public ILocation LocationObject
        {
            get 
            {
                return this.NotifyObject as ILocation; 
            }

            set 
            { 
                this.NotifyObject = value; 
            }
        }

        /// <summary>
        /// Both boxes get the same provider, which they use to show and read lengths in the chosen
        /// unit.
        /// </summary>
        public override void OnUnitConversionProviderChanged()
        {
            this.locationXTextBox.UnitConversionsProvider = this.UnitsConversionsProvider;
            this.locationYTextBox.UnitConversionsProvider = this.UnitsConversionsProvider;
        }

        public override void OnPropertyChanged(INotifyPropertyChanged sender, string propertyName)
        {
            // The base class sends a null name for a full refresh, so null has to be handled as
            // well as Location.
            if (propertyName == nameof(ILocation.Location) || propertyName == null)
            {
                this.locationXTextBox.PropertyValue = this.LocationObject.Location.X;
                this.locationYTextBox.PropertyValue = this.LocationObject.Location.Y;
            }
        }

        private void LocationXTextBoxPropertyValueChangeCommitted(object sender, EventArgs e)
        {
            // Location is replaced as a whole Point. Only X comes from the box and Y is reread
            // from the model, so editing one axis keeps the other.
            var point = new Point(this.locationXTextBox.PropertyValue, this.LocationObject.Location.Y);
            this.LocationObject.Location = point;
        }

        private void LocationYTextBoxPropertyValueChangeCommitted(object sender, EventArgs e)
        {
            // This mirrors the X handler. With a location of (10, 20) and 35 committed in the Y
            // box, the new point is (10, 35).
            var point = new Point(this.LocationObject.Location.X, this.locationYTextBox.PropertyValue);
            this.LocationObject.Location = point;
        }
    }
}
