namespace Melnotro.Designer.Mechatronic.CoDesignerPanel.AD.UI
{
    /// <summary>The collaboration panel's view; its data context is the module's MainViewModel.</summary>
    public partial class MainView
    {
        public MainView()
        {
            InitializeComponent();
        }
    }
}
