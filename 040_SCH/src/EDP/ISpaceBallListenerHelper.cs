/*
 * Forwards sensor input to a listener, casting both SpaceBallVector arguments to ISpaceBallVector
 * and passing the float unchanged.
 */
using DXP;
using System.Drawing.Design;

namespace EDP
{
	public static class ISpaceBallListenerHelper
	{
		public static void DoSensorInput(this EDP.ISpaceBallListener spaceballlistenerIntf, EDP.SpaceBallVector argTranslation, EDP.SpaceBallVector argxis, float argngle)
		{
			EDP.ISpaceBallVector i=(EDP.ISpaceBallVector)argTranslation;
			EDP.ISpaceBallVector j=(EDP.ISpaceBallVector)argxis;
			spaceballlistenerIntf.DoSensorInput(i, j, argngle);
		}
	}
}
