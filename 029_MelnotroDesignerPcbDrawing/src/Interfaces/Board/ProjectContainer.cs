using DXP;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Board {
	/// <summary>
	/// Контейнер для того, чтобы можно было добавить пункт [Empty] в список
	/// </summary>
	public class ProjectContainer {
		/// <summary>
		/// Shown when no project is set, so the list can offer an empty choice.
		/// </summary>
		private const string EmptyProjectCaption = "[Empty]";

		public IDXPProject Project { get; set; }

		public override string ToString() {
			if (Project == null) {
				return EmptyProjectCaption;
			}
			return Project.DM_ProjectFileName();
		}
	}
}
