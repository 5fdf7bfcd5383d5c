using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using DXP;

namespace SCH
{
    // InterfaceType: ComInterfaceType.InterfaceIsIDispatch
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IChartTitle : SCH.IPrimitive
    {
        // Description:  A reference to this title's parent chart.	*
        [DispId(507886)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetProperty_ParentChart();

        // Description:  Visible state of the title on the chart.	*
        [DispId(507887)]
        bool GetProperty_Visible();

        /// <summary>
        /// Hides or shows the title without changing its text.
        /// </summary>
        [DispId(507888)]
        void SetProperty_Visible(bool argValue);

        // Description:  Text to display on the graph, e.g. "Real(V(out))".	*
        [DispId(507889)]
        string GetProperty_TitleText();
    }
}
