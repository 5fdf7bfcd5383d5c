/*
 * Registers and unregisters space ball listeners, passing each listener to the interface as
 * object; no duplicate or null check happens here.
 */
using DXP;
using System.Drawing.Design;

namespace EDP
{
	public static class ISpaceBallHelper
	{
		public static void RemoveListener(this EDP.ISpaceBall spaceballIntf, EDP.ISpaceBallListener argListener)
		{
			object i=(object)argListener;
			spaceballIntf.RemoveListener(i);
		}
		public static void AddListener(this EDP.ISpaceBall spaceballIntf, EDP.ISpaceBallListener argListener)
		{
			object i=(object)argListener;
			spaceballIntf.AddListener(i);
		}
	}
}
