/*
 * Adds an iteration-method filter to a board iterator, passing the TIterationMethod enum through
 * as its underlying int value.
 */
namespace PCB;
using System.Windows.Forms;


using DXP;
public static class IPCB_BoardIteratorHelper
{
    public static void AddFilter_Method (this IPCB_BoardIterator pcb_boarditeratorIntf, TIterationMethod argMethod)
    {
        int i = (int) argMethod;
        pcb_boarditeratorIntf.AddFilter_Method ( i) ;
    }
}
