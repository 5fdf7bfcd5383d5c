/*
 * Three stimulus types valued 0 to 2, defaulting to eConstantLevel.
 */
namespace PCB
{
	public enum TStimulusType
	{
		 eConstantLevel,
		 eSinglePulse,
		 ePeriodicPulse
	}
}
