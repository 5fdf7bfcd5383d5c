using System.Collections.Generic;

namespace Melnotro.Controls.Wpf.Delphi.Common
{
    /// <summary>
    /// IStrings wrapper to shorten code formatting and unify interface and better fit .net conventions. 
    /// </summary>
    public class TStrings : IEnumerable<string>
    {

        #region Constructors

        /// <summary>
        /// Initializes new instance of this class using specified lite collection.
        /// </summary>
        /// <param name="strings">Item collection.</param>
        public TStrings(Interfaces.Controls.IStrings strings)
        {
            // Only a reference is kept and nothing is copied. Items are read from the host list
            // each time the wrapper is enumerated.
            this.strings = strings;
        }

        #endregion

        #region Private members

        /// <summary>
        /// The list items lite collection.
        /// </summary>
        private Interfaces.Controls.IStrings strings;

        #endregion

        #region IEnumerable<string> Members

        public IEnumerator<string> GetEnumerator()
        {
            // The count is read once when enumeration starts. The loop then asks the host for each
            // item by index, from 0 to count - 1.
            var count = strings.GetCount();
            for (int i = 0; i < count; i++)
            {
                yield return strings.GetItem(i);
            }
        }

        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion
    }
}
