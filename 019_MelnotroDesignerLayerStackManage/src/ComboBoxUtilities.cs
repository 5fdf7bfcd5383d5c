using System;
using System.Linq;
using System.Windows.Forms;

namespace Melnotro.Designer.LayerStackManager
{
    /// <summary>
    /// Fills combo boxes. Written for this build from its callers, which then set and read
    /// SelectedValue as the enum value.
    /// </summary>
    internal static class ComboBoxUtilities
    {
        /// <summary>
        /// One entry per enum value, in declaration order: the description is shown and the value
        /// is the SelectedValue.
        /// </summary>
        public static void FillComboBoxFromEnum<TEnum>(this ComboBox comboBox)
        {
            comboBox.DisplayMember = "Key";
            comboBox.ValueMember = "Value";
            comboBox.DataSource = Enum.GetValues(typeof(TEnum)).Cast<TEnum>()
                .Select(x => new System.Collections.Generic.KeyValuePair<string, TEnum>(x.GetDescriptionForEnum(), x))
                .ToList();
        }
    }
}
