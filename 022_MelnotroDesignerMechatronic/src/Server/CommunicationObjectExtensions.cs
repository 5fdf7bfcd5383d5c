using System;
using System.ServiceModel;

namespace Melnotro.Designer.Mechatronic.Server
{
    /// <summary>
    /// Extension method (applicable to everything that implements ICommunicationObject,
    /// wich is e.g. all WCF clients) that eases calling WCF services.
    /// </summary>
    public static class CommunicationObjectExtensions
    {
        /// <summary>
        /// Example usage for a void method call:
        /// client.Using(c => c.DoSomething());
        /// </summary>
        internal static void Using<T>(this T client, Action<T> action)
          where T : ICommunicationObject
        {
            // The client is closed whether the action succeeds or throws.
            try
            {
                action.Invoke(client);
            }
            finally
            {
                CloseWcfClient<T>(client);
            }
        }

        /// <summary>
        /// Example usage for a method call with a return value:
        /// var result = client.Using(c => c.DoSomething());
        /// </summary>
        public static TResult Using<T, TResult>(this T client, Func<T, TResult> func)
          where T : ICommunicationObject
        {
            // Closes the client after the result is produced. An exception from func also
            // leads to the close.
            try
            {
                return func.Invoke(client);
            }
            finally
            {
                CloseWcfClient<T>(client);
            }
        }

        /// <summary>
        /// Shared code for closing any ICommunicationObject (e.g. WCF client), wich
        /// properly disposes a client after it has been used.
        /// </summary>
        public static void CloseWcfClient<T>(this T client)
          where T : ICommunicationObject
        {
            // Close can fail on a faulted channel, so it falls back to Abort to release resources.
            // Communication and timeout errors are swallowed, but any other error is rethrown
            // after the abort.
            try
            {
                client.Close();
            }
            catch (CommunicationException)
            {
                client.Abort();
            }
            catch (TimeoutException)
            {
                client.Abort();
            }
            catch (Exception)
            {
                client.Abort();
                throw;
            }
        }
    }
}
