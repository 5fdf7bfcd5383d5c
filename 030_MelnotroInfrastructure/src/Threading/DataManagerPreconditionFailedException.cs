namespace Melnotro.Infrastructure.Threading
{
	using System;

	/// <summary>
	/// The exception that is thrown when <see cref="DataManagerOperation"/> can not be executed because of invalid pre-condition.
	/// </summary>
	public class DataManagerPreconditionFailedException : Exception
	{
		/// <summary>
		/// Gets the message.
		/// </summary>
		public override string Message
		{
			get
			{
				// The message is fixed and carries no detail about which operation or condition
				// failed.
				return "Operation can not be excuted (pre-condition check failed)";
			}
		}
	}
}
