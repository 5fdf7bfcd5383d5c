/*
 * Two composite modes: color is 0 and mono is 1, so color is default.
 */
namespace PCB
{
	public enum TPrinterComposite
	{
		 eColorComposite,
		 eMonoComposite
	}
}
