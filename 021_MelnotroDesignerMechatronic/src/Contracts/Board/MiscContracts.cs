using System;
using System.Collections.Generic;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// Resources (models, files) an MBA change set refers to; passed through to ApplyChanges.
    /// </summary>
    public interface IMbaResourceDictionary
    {
    }

    /// <summary>
    /// Message an auto-test server sends to a client.
    /// </summary>
    public class AutoTestCommonMessageEventArgs : EventArgs
    {
        public AutoTestCommonMessageEventArgs(string message)
        {
            Message = message;
        }

        public string Message { get; }

        /// <summary>The message id: the line's first tab-separated field (the items follow it).</summary>
        public string Id => Message.Split('\t')[0];
    }
}

namespace Melnotro.Designer.Mechatronic.Contracts.Composition
{
    /// <summary>
    /// A resolved component that lives until the scope is disposed.
    /// </summary>
    public interface IComponentScope<T> : IDisposable
        where T : class
    {
        T Value { get; }
    }
}
