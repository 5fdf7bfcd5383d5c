using DXP;
using Melnotro.Controls.Wpf;
using Melnotro.Designer.PcbDrawing.Interfaces.Board;
using Melnotro.Designer.PcbDrawing.Interfaces.Data;
using ViewModelBase = Melnotro.Controls.Wpf.Dialogs.ViewModelBase;

namespace Melnotro.Designer.PcbDrawing.Implementation.UI.Dialogs.ViewModels
{
    /// <summary>
    /// Row of the new-drawing dialog's project list; a container without a project is the "[Empty]" entry.
    /// </summary>
    public class ProjectItemViewModel : ViewModelBase
    {
        private readonly ProjectContainer container;

        public ProjectItemViewModel(ProjectContainer container)
        {
            this.container = container;
        }

        public IDXPProject Project => container.Project;

        public string Caption => container.ToString();

        public override string ToString() => Caption;
    }

    /// <summary>
    /// Row of the new-drawing dialog's source-document list; a container without a document is the "[Empty]" entry.
    /// </summary>
    public class DocumentItemViewModel : ViewModelBase
    {
        private readonly DocumentContainer container;

        public DocumentItemViewModel(DocumentContainer container)
        {
            this.container = container;
        }

        public IDXPDocument Document => container.Document;

        /// <summary>
        /// File name of the source document (null for the empty entry); the new drawing is named after it.
        /// </summary>
        public string DocumentName => container.Document?.DM_FileName();

        public string Caption => container.ToString();

        public override string ToString() => Caption;
    }

    /// <summary>
    /// Row of the new-drawing dialog's template list, grouped by <see cref="Location"/>.
    /// </summary>
    public class TemplateItemViewModel : ViewModelBase
    {
        private readonly TemplateContainer container;

        public TemplateItemViewModel(TemplateContainer container)
        {
            this.container = container;
        }

        public TemplateLocation Location => container.Location;

        public string TemplateName => container.TemplateName;

        public string FileName => container.FileName;

        public string Caption => container.ToString();

        public override string ToString() => Caption;
    }

    /// <summary>
    /// A layer group the new drawing's views show (Signal/Plane, Mask, Paste, Silk), ticked or not.
    /// </summary>
    public class LayerGroupViewModel : ViewModelBase
    {
        private bool isSelected;

        public LayerGroupViewModel(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public bool IsSelected
        {
            get => isSelected;
            set
            {
                if (isSelected == value) return;
                isSelected = value;
                OnPropertyChanged(nameof(IsSelected));
            }
        }

        public override string ToString() => Name;
    }

    /// <summary>
    /// A part of a multi-board assembly in the part selection dialog: caption, id and whether it is shown.
    /// </summary>
    public class MbaPartViewModel : ViewModelBase
    {
        private bool visible;

        public MbaPartViewModel(string caption, int id, bool visible)
        {
            Caption = caption;
            Id = id;
            this.visible = visible;
        }

        public string Caption { get; }

        public int Id { get; }

        public bool Visible
        {
            get => visible;
            set
            {
                if (visible == value) return;
                visible = value;
                OnPropertyChanged(nameof(Visible));
            }
        }

        public override string ToString() => Caption;
    }
}
