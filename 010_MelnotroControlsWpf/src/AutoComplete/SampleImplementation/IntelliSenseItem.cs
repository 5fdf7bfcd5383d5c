/*
 * Sample completion item whose properties are backing fields with setters routed through the base
 * class's Set helper. It fulfils IIntelliSenseSourceObject for the sample provider and adds a Tag
 * slot that the interface does not expose.
 */
using System.Collections.Generic;

using Melnotro.Controls.Wpf.AutoComplete.Model;



namespace Melnotro.Controls.Wpf.AutoComplete.SampleImplementation
{
    public class IntelliSenseItem : NotifyPropertyChangedBase , IIntelliSenseSourceObject
    {
        /// <summary>
        /// Text and ParsePattern both copy the name, so the sample provider maps an ID equal to the
        /// name back to the name itself; for example, name 'Width' maps 'Width' to 'Width'. Parent,
        /// Description and Priority keep their defaults of null, null and 0, and the given children
        /// do not get their Parent set.
        /// </summary>
        public IntelliSenseItem(string imageVisualName, string name, IReadOnlyList<IIntelliSenseSourceObject> children, System.Windows.Input.ICommand actionCommand)
        {
            this.Name = name;
            this.Children = children;
            this.ActionCommand = actionCommand;
            this.Text = this.Name;
            this.ParsePattern = this.Name;
            this.ImageVisualName = imageVisualName;
        }

        /// <summary>
        /// Leaves every property at its default, to be filled in through the setters.
        /// </summary>
        public IntelliSenseItem()
        {

        }

        private string imageVisualName;
        public string ImageVisualName
        {
            get => this.imageVisualName;
            set => this.Set(ref imageVisualName, value);
        }

        private System.Windows.Input.ICommand actionCommand;
        public System.Windows.Input.ICommand ActionCommand
        {
            get => this.actionCommand;
            set => this.Set(ref actionCommand, value);
        }

        private IEnumerable<IIntelliSenseSourceObject> children;
        public IEnumerable<IIntelliSenseSourceObject> Children
        {
            get => this.children;
            set => this.Set(ref children, value);
        }

        private string description;
        public string Description
        {
            get => this.description;
            set => this.Set(ref description, value);
        }
        private string name;
        public string Name
        {
            get => this.name;
            set => this.Set(ref name, value);
        }

        private IIntelliSenseSourceObject parent;
        public IIntelliSenseSourceObject Parent
        {
            get => this.parent;
            set => this.Set(ref parent, value);
        }

        private string parsePattern;
        public string ParsePattern
        {
            get => this.parsePattern;
            set => this.Set(ref parsePattern, value);
        }

        private double priority;
        public double Priority
        {
            get => this.priority;
            set => this.Set(ref priority, value);
        }

        private string text;
        public string Text
        {
            get => this.text;
            set => this.Set(ref text, value);
        }

        /// <summary>
        /// Extra caller data outside IIntelliSenseSourceObject; nothing in this class reads it.
        /// </summary>
        private object tag;

        public object Tag
        {
            get => this.tag;
            set => this.Set(ref tag, value);
        }
     }
}
