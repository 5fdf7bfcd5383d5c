/*
 * Supplies completion entries, turns a content ID into display text for hyperlinks, and navigates
 * when such a hyperlink is clicked.
 */
using System.Collections.Generic;

namespace Melnotro.Controls.Wpf.AutoComplete.Model
{
    public interface IIntelliSenseSourceProvider
    {
        IEnumerable<IIntelliSenseSourceObject> GetSourceObjects();
        string GetComponentText(string contentID);
        void Navigate(string content);
    }
}
