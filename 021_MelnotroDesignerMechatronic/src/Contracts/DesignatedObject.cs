/*
 * Abstract base that gives derived types a settable Designator string.
 */
namespace Melnotro.Designer.Mechatronic.Contracts
{
    public abstract class DesignatedObject
    {
        public string Designator { get; set; }
    }
}
