// The licence notice the add-ins hand to IUiService.ShowUpgradeLicenseUi (044/059 UpgradeLicenseWindow shows it).
// No part declared it; written from those callers in the namespace they name.
namespace Melnotro.Designer.Mechatronic.Contracts.UI
{
    public class LicenseVm
    {
        public LicenseVm(string header = null, string content = null, bool isTrial = false)
        {
            Header = header;
            Content = content;
            IsTrial = isTrial;
        }

        public string Header { get; }

        public string Content { get; }

        public bool IsTrial { get; }
    }
}
