/*
 * Hosting contract that exposes the host application, the active model and the project assembly,
 * with calls to initialize, set, update and refresh them.
 */
namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Interfaces
{
	using CreoApp.CreoHost;

	public delegate void CregalbeVioEventHandler(ProModel document);

	public interface ICreoHostingService
	{
		CreoApplication HostApp { get; }

		ProModel ActiveDoc { get; }

		void Initialize(CreoApplication hostApp);

		void SetActiveAssembly(ProAssembly assembly);

		void UpdateActiveDoc(ProModel model);

		void RefreshCurrentDocument();

		ProAssembly ActiveProjectAssembly { get; }
	}
}
