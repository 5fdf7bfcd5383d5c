/*
 * Lets a dictionary report its changes through a single event that carries
 * DictionaryChangedEventArgs.
 */
using System;

namespace Melnotro.Infrastructure.Collections
{
  public interface INotifyDictionaryChanged
  {
    event EventHandler<DictionaryChangedEventArgs> DictionaryChanged;
  }
}
