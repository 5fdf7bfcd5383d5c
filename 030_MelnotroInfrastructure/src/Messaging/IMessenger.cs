/*
 * Lets a recipient register a handler for a message type, optionally under a token and optionally
 * also receiving derived message types. Send delivers a message, optionally restricted by token or
 * by a target type. Unregister removes registrations by recipient, narrowed further by message
 * type, token or handler.
 */
namespace Melnotro.Infrastructure.Messaging
{
    using System;

    public interface IMessenger
    {
        void Register<TMessage>(object recipient, Action<TMessage> action) where TMessage : IMessage;
        void Register<TMessage>(object recipient, object token, Action<TMessage> action) where TMessage : IMessage;
        void Register<TMessage>(object recipient, object token, bool receiveDerivedMessagesToo, Action<TMessage> action) where TMessage : IMessage;
        void Register<TMessage>(object recipient, bool receiveDerivedMessagesToo, Action<TMessage> action) where TMessage : IMessage;

        void Send<TMessage>(TMessage message) where TMessage : IMessage;
        void Send(IMessage message);
        /// <summary>
        /// TTarget is unconstrained and appears only as a type argument, never as a parameter
        /// value.
        /// </summary>
        void Send<TMessage, TTarget>(TMessage message) where TMessage : IMessage;
        void Send<TMessage>(TMessage message, object token) where TMessage : IMessage;

        void Unregister(object recipient);
        void Unregister<TMessage>(object recipient) where TMessage : IMessage;
        void Unregister<TMessage>(object recipient, object token) where TMessage : IMessage;
        void Unregister<TMessage>(object recipient, Action<TMessage> action) where TMessage : IMessage;
        void Unregister<TMessage>(object recipient, object token, Action<TMessage> action) where TMessage : IMessage;
    }
}
