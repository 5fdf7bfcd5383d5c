/*
 * Shared task constants: the data-contract namespace used by the task DTOs and a reusable
 * completed task.
 */
using System.Threading.Tasks;

namespace Melnotro.Infrastructure.Threading.Tasks
{
	public static class TasksConstants
	{
		public const string ContractNamespace = "http://vendor.example/ns/Threading/Tasks";

		public static readonly Task CompletedTask = Task.FromResult(true);
	}
}
