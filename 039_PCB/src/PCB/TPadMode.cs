/*
 * Three pad modes numbered 0 to 2, so default is ePadMode_Simple.
 */
namespace PCB
{
	public enum TPadMode
	{
		 ePadMode_Simple,
		 ePadMode_LocalStack,
		 ePadMode_ExternalStack
	}
}
