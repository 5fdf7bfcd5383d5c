/*
 * Callback type for UI commands: takes a listener id and returns an int.
 */
namespace CreoApp.CreoHost
{
	public delegate int OnUiCommandDelegate(int listenerId);
}
