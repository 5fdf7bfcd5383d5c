namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    /// <summary>
    /// Entry of the counter-hole choice list: the hole id that is stored and the hole name that is shown.
    /// </summary>
    public class HoleListItemViewModel
    {
        public HoleListItemViewModel(string id, string name)
        {
            Id = id;
            Name = name;
        }

        public string Id { get; }

        public string Name { get; }

        public override string ToString() => Name;
    }
}
