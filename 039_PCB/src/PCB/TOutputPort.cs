/*
 * Five output ports valued 0 to 4; eOutputPortFile is last at 4.
 */
namespace PCB
{
	public enum TOutputPort
	{
		 eOutputPortCom1,
		 eOutputPortCom2,
		 eOutputPortCom3,
		 eOutputPortCom4,
		 eOutputPortFile
	}
}
