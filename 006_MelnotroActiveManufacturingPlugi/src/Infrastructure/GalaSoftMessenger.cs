// Written for this part (no part held it; 030 holds the IMessenger contract and a port of the MVVM Light
// weak actions): the messenger AmfAppManager gives each document's container, over the MVVM Light
// Messenger (package MvvmLightLibs).
namespace Melnotro.Infrastructure.Messaging.GalaSoft
{
    using System;
    using System.Linq;
    using System.Reflection;

    using MvvmLightMessenger = global::GalaSoft.MvvmLight.Messaging.Messenger;

    /// <summary>
    /// 030's <see cref="IMessenger"/> on an MVVM Light messenger of its own (one per instance).
    /// </summary>
    public class GalaSoftMessenger : IMessenger
    {
        private static readonly MethodInfo SendGeneric = typeof(GalaSoftMessenger).GetMethods()
            .Single(m => m.Name == nameof(Send) && m.IsGenericMethodDefinition && m.GetGenericArguments().Length == 1 && m.GetParameters().Length == 1);

        private readonly MvvmLightMessenger messenger = new MvvmLightMessenger();

        public void Register<TMessage>(object recipient, Action<TMessage> action) where TMessage : IMessage
            => messenger.Register(recipient, action);

        public void Register<TMessage>(object recipient, object token, Action<TMessage> action) where TMessage : IMessage
            => messenger.Register(recipient, token, action);

        public void Register<TMessage>(object recipient, object token, bool receiveDerivedMessagesToo, Action<TMessage> action) where TMessage : IMessage
            => messenger.Register(recipient, token, receiveDerivedMessagesToo, action);

        public void Register<TMessage>(object recipient, bool receiveDerivedMessagesToo, Action<TMessage> action) where TMessage : IMessage
            => messenger.Register(recipient, receiveDerivedMessagesToo, action);

        public void Send<TMessage>(TMessage message) where TMessage : IMessage
            => messenger.Send(message);

        /// <summary>
        /// Sent as the message's own type, so recipients of that type get it.
        /// </summary>
        public void Send(IMessage message)
            => SendGeneric.MakeGenericMethod(message.GetType()).Invoke(this, new object[] { message });

        public void Send<TMessage, TTarget>(TMessage message) where TMessage : IMessage
            => messenger.Send<TMessage, TTarget>(message);

        public void Send<TMessage>(TMessage message, object token) where TMessage : IMessage
            => messenger.Send(message, token);

        public void Unregister(object recipient)
            => messenger.Unregister(recipient);

        public void Unregister<TMessage>(object recipient) where TMessage : IMessage
            => messenger.Unregister<TMessage>(recipient);

        public void Unregister<TMessage>(object recipient, object token) where TMessage : IMessage
            => messenger.Unregister<TMessage>(recipient, token);

        public void Unregister<TMessage>(object recipient, Action<TMessage> action) where TMessage : IMessage
            => messenger.Unregister(recipient, action);

        public void Unregister<TMessage>(object recipient, object token, Action<TMessage> action) where TMessage : IMessage
            => messenger.Unregister(recipient, token, action);
    }
}
