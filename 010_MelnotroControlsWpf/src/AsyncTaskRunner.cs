/*
 * Awaits a task-producing delegate. When the global Logger is enabled and the caller asked for a
 * report, it logs the elapsed time on success, or the exception text on failure before rethrowing.
 */
using System;
using System.Diagnostics;
using System.Threading.Tasks;
using static Melnotro.Controls.Wpf.Reporting.UILogger;

namespace Melnotro.Controls.Wpf;
public static class AsyncTaskRunner
{
	public static Task RunAsync(Func<Task> task, string name = null, object context = null, bool withReport = false)
	{
		return RunAsync<object>(p => task(), null, name, context, withReport);
	}

	public async static Task RunAsync<T>(Func<T, Task> task, T parameter, string name = null, object context = null, bool withReport = false)
	{
		bool isLogged = Logger.IsEnabled & withReport;
		Stopwatch sw = null;
		string comParameter = null;
		string cname = null;
		try
		{
			if (isLogged)
			{
				sw = new();
				// Parameter and context are turned into strings before the await, so the log
				// records their values at the start of the run.
				comParameter = parameter?.ToString() ?? string.Empty;
				cname = context?.ToString() ?? string.Empty;
				sw.Start();
			}
			await task(parameter).ConfigureAwait(true);

			if (isLogged)
			{
				sw.Stop();
				Logger.CommandSucces(name, comParameter, cname, sw.Elapsed.ToString("G"));
			}

		}
		catch (Exception ex)
		{
			if (isLogged)
			{
				Logger.CommandError(name, comParameter, cname,  ex.ToString());
			}

			throw;
		}
	}
}
