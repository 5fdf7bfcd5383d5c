/*
 * Gets and sets the include-not-fitted BOM option as a TBomIncludeNotFitted, casting to and from
 * the interface's integer without any range check.
 */
using DXP;
using System.Drawing.Design;

namespace EDP
{
	public static class IBomManagerOptionsHelper
	{
		public static EDP.TBomIncludeNotFitted GetIncludeNotFitted2(this EDP.IBomManagerOptions bommanageroptionsIntf)
		{
			return (EDP.TBomIncludeNotFitted)(bommanageroptionsIntf.Internal_GetIncludeNotFitted2());
		}
		public static void SetIncludeNotFitted2(this EDP.IBomManagerOptions bommanageroptionsIntf, EDP.TBomIncludeNotFitted argValue)
		{
			int i=(int)argValue;
			bommanageroptionsIntf.SetIncludeNotFitted2(i);
		}
	}
}
