/*
 * Classifies a decal type as top or bottom side and as board or solder layer, and maps each of the
 * four known types to its DesignConstants decal name.
 */
using Melnotro.Designer.Mechatronic.Design;

namespace Melnotro.Designer.Mechatronic.Plugin.Common
{
	public static class McadDecalTypeExtensions
	{
		public static bool IsTop(this McadDecalType decalType) => decalType == McadDecalType.BoardTop || decalType == McadDecalType.SolderTop;

		public static bool IsBottom(this McadDecalType decalType) => decalType == McadDecalType.BoardBottom || decalType == McadDecalType.SolderBottom;

		public static bool IsBoard(this McadDecalType decalType) => decalType == McadDecalType.BoardTop || decalType == McadDecalType.BoardBottom;

		public static bool IsSolder(this McadDecalType decalType) => decalType == McadDecalType.SolderTop || decalType == McadDecalType.SolderBottom;

		/// <summary>
		/// Any value other than the four listed falls through the switch, so the result is null.
		/// </summary>
		public static string ToDecalName(this McadDecalType decalType)
		{
			string decalName = null;
			switch (decalType)
			{
				case McadDecalType.BoardTop: decalName = DesignConstants.DecalTopName; break;
				case McadDecalType.BoardBottom: decalName = DesignConstants.DecalBottomName; break;
				case McadDecalType.SolderTop: decalName = DesignConstants.DecalTopSolderName; break;
				case McadDecalType.SolderBottom: decalName = DesignConstants.DecalBottomSolderName; break;
			}

			return decalName;
		}
	}
}
