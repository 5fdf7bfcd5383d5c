/*
 * Holds the settings for drawing components: caption font, auto-fit font size range, variant,
 * caption source, and a show flag and colour for each of topology, SMD pads, through-hole pads,
 * mask and paste. The equality operators, Equals and GetHashCode give the class value semantics
 * over the same set of fields. Clone also copies UseDocumentFontForDesignators and
 * HideComponentsWithoutSettings, which neither equality nor hashing looks at.
 */
namespace Melnotro.Designer.PcbDrawing.Contracts
{
    using System.Windows.Media;
    public class ViewComponentDisplaySettings : System.ICloneable
    {
        /// <summary>
        /// Two nulls are equal, and null never equals an instance. Otherwise the fields are
        /// compared one by one, so two instances that differ only in UseDocumentFontForDesignators
        /// or HideComponentsWithoutSettings compare equal.
        /// </summary>
        public static bool operator ==(ViewComponentDisplaySettings l, ViewComponentDisplaySettings r)
        {
            if (l is null)
            {
                return r is null;
            }
            if (r is null)
            {
                return false;
            }

            return l.MaxAutoFitFontSize == r.MaxAutoFitFontSize &&
                   l.MinAutoFitFontSize == r.MinAutoFitFontSize &&
                   l.Variant == r.Variant &&
                   l.FontStyle == r.FontStyle &&

                   l.ShowTopology == r.ShowTopology &&
                   l.ShowSmdPads == r.ShowSmdPads &&
                   l.ShowThroughHolePads == r.ShowThroughHolePads &&
                   l.ShowMask == r.ShowMask &&
                   l.ShowPaste == r.ShowPaste &&

                   l.TopologyColor == r.TopologyColor &&
                   l.SmdPadsColor == r.SmdPadsColor &&
                   l.ThroughHolePadsColor == r.ThroughHolePadsColor &&
                   l.MaskColor == r.MaskColor &&
                   l.PasteColor == r.PasteColor &&
                    l.ComponentCaptionSource == r.ComponentCaptionSource;

        }

        public static bool operator !=(ViewComponentDisplaySettings l, ViewComponentDisplaySettings r)
        {
            return !(l == r);
        }

        /// <summary>
        /// The as cast turns a null or non-matching argument into null. Since this is never null,
        /// the operator then returns false.
        /// </summary>
        public override bool Equals(object obj)
        {
            return this == (obj as ViewComponentDisplaySettings);
        }

        /// <summary>
        /// XORs the hash of each field the operator compares, and a null Variant counts as 0. Equal
        /// parts cancel out: when ShowSmdPads and ShowThroughHolePads are both true, their hashes 1
        /// ^ 1 give 0, the same result as when both are false.
        /// </summary>
        public override int GetHashCode()
        {
            return
              this.FontStyle.GetHashCode() ^
              this.MinAutoFitFontSize.GetHashCode() ^
              this.MaxAutoFitFontSize.GetHashCode() ^
              this.ShowSmdPads.GetHashCode() ^
              this.ShowThroughHolePads.GetHashCode() ^
              this.ThroughHolePadsColor.GetHashCode() ^
              this.SmdPadsColor.GetHashCode() ^
              this.ComponentCaptionSource.GetHashCode() ^
              (this.Variant?.GetHashCode() ?? 0) ^
              this.ShowTopology.GetHashCode() ^
              this.ShowMask.GetHashCode() ^
              this.ShowPaste.GetHashCode() ^
              this.TopologyColor.GetHashCode() ^
              this.MaskColor.GetHashCode() ^
              this.PasteColor.GetHashCode();
        }

        public bool UseDocumentFontForDesignators { get; set; }
        public FontStyle FontStyle { get; set; }
        public double MinAutoFitFontSize { get; set; }
        public double MaxAutoFitFontSize { get; set; }
        
        public string Variant { get; set; }

        public bool ShowTopology { get; set; }
        public System.Windows.Media.Color TopologyColor { get; set; }

        public bool ShowSmdPads { get; set; }
        public System.Windows.Media.Color SmdPadsColor { get; set; }

        public bool ShowThroughHolePads { get; set; }

        public System.Windows.Media.Color ThroughHolePadsColor { get; set; }

        public bool ShowMask { get; set; }
        public System.Windows.Media.Color MaskColor { get; set; }

        public bool ShowPaste { get; set; }
        public System.Windows.Media.Color PasteColor { get; set; }

        public bool HideComponentsWithoutSettings { get; set; }
        
        public ComponentCaptionSource ComponentCaptionSource { get; set; }

        public object Clone()
        {
            // Colours are structs, so they are copied by value, and Variant is shared as an
            // immutable string. FontStyle is the only member cloned, so the copy gets its own
            // instance. A null FontStyle makes this throw a NullReferenceException.
            return new ViewComponentDisplaySettings()
            {
                MinAutoFitFontSize = MinAutoFitFontSize,
                MaxAutoFitFontSize = MaxAutoFitFontSize,
                Variant = Variant,
                FontStyle = FontStyle.Clone(),

                ShowTopology = ShowTopology,
                TopologyColor = TopologyColor,
                ShowSmdPads = ShowSmdPads,
                SmdPadsColor = SmdPadsColor,
                ShowThroughHolePads = ShowThroughHolePads,
                ThroughHolePadsColor = ThroughHolePadsColor,
                ShowMask = ShowMask,
                MaskColor = MaskColor,
                ShowPaste = ShowPaste,
                PasteColor = PasteColor,
                ComponentCaptionSource = this.ComponentCaptionSource,
                HideComponentsWithoutSettings = HideComponentsWithoutSettings,
                UseDocumentFontForDesignators = UseDocumentFontForDesignators
            };
        }
    }
}
