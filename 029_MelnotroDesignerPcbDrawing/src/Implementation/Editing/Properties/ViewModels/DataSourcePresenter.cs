namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    /// <summary>
    /// Entry of a bill-of-materials data source list: the id of the view the rows come from
    /// (or the "all" source) and its caption.
    /// </summary>
    public class DataSourcePresenter
    {
        public DataSourcePresenter(int id, string caption)
        {
            Id = id;
            Caption = caption;
        }

        public int Id { get; }

        public string Caption { get; }

        public override string ToString() => Caption;
    }
}
