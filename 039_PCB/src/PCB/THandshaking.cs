/*
 * Names three handshaking settings, valued 0 to 2, so a new value starts as eHandshakingNone.
 */
namespace PCB
{
	public enum THandshaking
	{
		 eHandshakingNone,
		 eHandshakingXonXOff,
		 eHandshakingHardwire
	}
}
