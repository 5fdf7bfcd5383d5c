using System;

namespace Melnotro.Infrastructure.Diagnostics
{
    /// <summary>
    /// A named log that the infrastructure writes to; obtained from <see cref="ILogFactory"/>.
    /// </summary>
    public interface ILog
    {
        void Debug(string message);

        void Info(string message);

        void Error(Exception exception);
    }

    /// <summary>
    /// Creates logs by name.
    /// </summary>
    public interface ILogFactory
    {
        ILog Create(string name);
    }
}
