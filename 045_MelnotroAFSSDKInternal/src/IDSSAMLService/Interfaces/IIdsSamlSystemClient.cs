/*
 * Declares a contract for running caller-supplied work against an IDSSAMLClient, in matching
 * synchronous and asynchronous forms, and for reading an admin session id and an IDSUser.
 */
using System;
using System.Threading.Tasks;
using Melnotro.AFSSDK.Data.IDS;

namespace Melnotro.AFSSDK.Internal.IDSSAMLService.Interfaces;

public interface IIdsSamlSystemClient
{
	TResult ExecuteFunction<TResult>(Func<IDSSAMLClient, TResult> func);

	Task<TResult> ExecuteFunctionAsync<TResult>(Func<IDSSAMLClient, Task<TResult>> func);

	void ExecuteAction(Action<IDSSAMLClient> action);

	Task ExecuteActionAsync(Func<IDSSAMLClient, Task> action);

	string AdminSessionId { get; }

	IDSUser GetUser();

	/// <summary>
	/// These overloads run a parameterless delegate and also take a callback that receives a
	/// string.
	/// </summary>
	TResult Execute<TResult>(Func<TResult> func, Action<string> updateSessionInClient);

	Task<TResult> ExecuteAsync<TResult>(Func<Task<TResult>> func, Action<string> updateSessionInClient);

	void Execute(Action action, Action<string> updateSessionInClient);

	Task ExecuteAsync(Func<Task> action, Action<string> updateSessionInClient);
}
