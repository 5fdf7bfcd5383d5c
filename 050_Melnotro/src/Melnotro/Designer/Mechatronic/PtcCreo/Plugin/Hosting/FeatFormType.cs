/*
 * Feature form kinds where each nonzero value is a distinct power of two, so a bitwise combination
 * such as PRO_EXTRUDE | PRO_THIN (129) can be split back into its parts.
 */
namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting
{
	public enum FeatFormType {
		PRO_NOTYPE = 0,
		PRO_EXTRUDE = 1,
		PRO_REVOLVE = 2,
		PRO_SWEEP = 4,
		PRO_BLEND = 8,
		PRO_THIN = 128,
		PRO_USE_SURFS = 512,
		PRO_FLAT = 1024,
		PRO_COPY = 4096,
		PRO_ADV_SURF = 16384,
		PRO_SHUT = 262144,
		PRO_SKIRT_EXT = 524288,
		PRO_SKIRT_FILL = 1048576,
		PRO_PRTSPLIT = 2097152
	}
}
