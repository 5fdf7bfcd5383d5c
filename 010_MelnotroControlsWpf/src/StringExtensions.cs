/*
 * Splits a message into WPF inlines, turning each URL match into an external Hyperlink and the
 * text between matches into plain Runs.
 */
using System;
using System.Collections.ObjectModel;
using System.Text.RegularExpressions;
using System.Windows.Documents;

namespace Melnotro.Controls.Wpf
{
    public static class StringExtensions
    {
        public static ObservableCollection<Inline> WpfFormatTextWithUrls(this string msg)
        {
            var urlRegex = new Regex(@"((http|ftp|https|dxp):\/\/[\w\-_]+(\.[\w\-_]+)+([\w\-\.,@?^=%&amp;:/~\+#]*[\w\-\@?^=%&amp;/~\+#])?)", RegexOptions.IgnoreCase);
            // msg must not be null, since Regex.Matches throws on null input.
            MatchCollection coll = urlRegex.Matches(msg);

            ObservableCollection<Inline> inlines = new ObservableCollection<Inline>();
            if (coll.Count > 0)
            {
                int lastMatchEnd = 0;
                foreach (Match m in coll)
                {
                    if (lastMatchEnd < m.Index)
                    {
                        string substr = msg.Substring(lastMatchEnd, m.Index - lastMatchEnd);
                        inlines.Add(new Run(substr));
                    }
                    Hyperlink hl = new Hyperlink(new Run(m.Value)) { NavigateUri = new Uri(m.Value) };
                    // IsExternal makes a click open the URL through ProcessHelper instead of
                    // navigating in place.
                    Melnotro.Controls.Wpf.HyperlinkExtensions.SetIsExternal(hl, true);
                    inlines.Add(hl);
                    lastMatchEnd = m.Index + m.Length;
                }
                if (msg.Length > lastMatchEnd)
                {
                    inlines.Add(new Run(msg.Substring(lastMatchEnd, msg.Length - lastMatchEnd)));
                }
            }
            else
            {
                inlines.Add(new Run(msg));
            }
            
            return inlines;
        }
    }
}
