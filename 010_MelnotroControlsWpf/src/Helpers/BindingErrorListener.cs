/*
 * Sends WPF data-binding trace output to a callback. The constructor adds itself to the
 * process-wide DataBindingSource and sets that source's level to Error. WriteLine forwards each
 * message, and partial Write calls are dropped.
 */
using System;
using System.Diagnostics;

namespace Melnotro.Controls.Wpf.Helpers
{
	public class BindingErrorListener : TraceListener
	{
		private readonly Action<string> errorHandler;

		public BindingErrorListener(Action<string> errorHandler)
		{
			this.errorHandler = errorHandler;
			TraceSource bindingSource = PresentationTraceSources.DataBindingSource;
			bindingSource.Listeners.Add(this);
			bindingSource.Switch.Level = SourceLevels.Error;
		}

		public override void WriteLine(string message)
		{
			errorHandler?.Invoke(message);
		}

		public override void Write(string message)
		{
		}
	}
}
