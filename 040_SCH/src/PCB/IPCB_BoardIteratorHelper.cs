namespace PCB;
using System.Windows.Forms;

using Melnotro.AD9;
using Melnotro.AD9.Validation;
using Melnotro.CodeHelpers;

using DXP;
using DXP.DXPCOREDOTNETINTERFACES;
using ADMODELSDOTNETINTERFACES;
using ADTYPESDOTNETINTERFACES;
using ADVALIDATIONDOTNETINTERFACES;
/// <summary>
/// Typed wrapper for iterator filter setup.
/// </summary>
public static class IPCB_BoardIteratorHelper
{
    /// <summary>
    /// The iteration method enum is passed as its integer value, with no range check.
    /// </summary>
    public static void AddFilter_Method (this IPCB_BoardIterator pcb_boarditeratorIntf, TIterationMethod argMethod)
    {
        int i = (int) argMethod;
        pcb_boarditeratorIntf.AddFilter_Method ( i) ;
    }
}
