// Messaging for the Galvaria panel (Infrastructure.Messaging, an assembly no part holds; 030's
// Melnotro.Infrastructure.Messaging.IMessenger has no implementation in any part). Written from its callers:
// the Bootstrapper registers one Messenger per project container, the Repository sends GetRapidQuoteMessage
// through it and the project view model receives it.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Infrastructure.Messaging.Interfaces
{
    public interface IMessenger
    {
        void Register<TMessage>(object recipient, Action<TMessage> action);
        void Unregister(object recipient);
        void Send<TMessage>(TMessage message);
    }
}

namespace Infrastructure.Messaging.Implementation
{
    using Infrastructure.Messaging.Interfaces;

    public class Messenger : IMessenger
    {
        private readonly List<(object Recipient, Type MessageType, Delegate Action)> registrations = new();

        public void Register<TMessage>(object recipient, Action<TMessage> action)
        {
            lock (registrations)
                registrations.Add((recipient, typeof(TMessage), action));
        }

        public void Unregister(object recipient)
        {
            lock (registrations)
                registrations.RemoveAll(r => ReferenceEquals(r.Recipient, recipient));
        }

        /// <summary>
        /// Delivers the message to every action registered for its type or a base type of it.
        /// </summary>
        public void Send<TMessage>(TMessage message)
        {
            List<Delegate> actions;
            lock (registrations)
                actions = registrations.Where(r => r.MessageType.IsInstanceOfType(message)).Select(r => r.Action).ToList();
            foreach (var action in actions)
                action.DynamicInvoke(message);
        }
    }
}
