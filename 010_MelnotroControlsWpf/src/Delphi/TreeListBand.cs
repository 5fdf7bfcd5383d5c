using System;
using DevExpress.Xpf.Grid;
using System.Runtime.InteropServices;
using Melnotro.Controls.Wpf.Delphi.Interfaces;
using Melnotro.Controls.Wpf.Delphi.Common;
using Melnotro.Controls.Wpf.Delphi.Interfaces.Controls;

namespace Melnotro.Controls.Wpf.Delphi
{
    /// <summary>
    /// ComVisible(false) keeps this class out of COM type export. The host reaches bands only
    /// through ITreeListBand.
    /// </summary>
    [ComVisible(false)]
    public class TreeListBand : GridControlBand, ITreeListBand
    {
        #region Ctors

        /// <summary>
        /// General constructor.
        /// </summary>
        public TreeListBand()
        {
        }

        #endregion

        #region ITreeListBand Members

        /// <summary>
        /// Returns the caption of this band.
        /// </summary>
        public string GetCaption()
        {
            // Returns null when the header holds anything other than a string, such as a content
            // element.
            return Header as string;
        }

        /// <summary>
        /// Returns the index of this band.
        /// </summary>
        public int GetIndex()
        {
            // This is the band's position within the owning layout. The cast yields null when the
            // parent is not a GridControlBandsLayout, and then this line throws.
            return (Parent as GridControlBandsLayout).Bands.IndexOf(this);
        }

        /// <summary>
        /// Returns the visibility of this band.
        /// </summary>
        public bool GetVisible()
        {
            return base.Visible;
        }

        /// <summary>
        /// Sets the caption of this band.
        /// </summary>
        public void SetCaption(string value)
        {
            Header = value;
        }

        public void SetIndex(int index)
        { }


        /// <summary>
        /// Sets the visibility of this band.
        /// </summary>
        public void SetVisible(bool value)
        {
            Visible = value;
        }

        #endregion
    }
}
