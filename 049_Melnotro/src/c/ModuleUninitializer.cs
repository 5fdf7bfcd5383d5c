/*
 * Keeps a process-wide stack of cleanup handlers and runs them when the app domain unloads or the
 * process exits. The static constructor creates the single instance, whose constructor attaches
 * one handler to both events. AddHandler pushes handlers under a shared lock and the unload
 * handler walks the stack under the same lock, so registration and running are serialized across
 * threads. Because a Stack enumerates from the top, handlers run in reverse order of registration.
 */
namespace c
{
  internal class ModuleUninitializer : System.Collections.Stack
  {
    private static object @lock;
    internal static ModuleUninitializer _ModuleUninitializer;

    [System.Security.SecuritySafeCritical]
    internal void AddHandler(System.EventHandler handler)
    {
      bool lockTaken = false;
      System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
      try
      {
        System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
        System.Threading.Monitor.Enter(@lock, ref lockTaken);
        // Prepares the delegate ahead of time so it can be called from the constrained region at
        // unload.
        System.Runtime.CompilerServices.RuntimeHelpers.PrepareDelegate((System.Delegate) handler);
        Push((object) handler);
      }
      finally
      {
        if (lockTaken)
        {
          System.Threading.Monitor.Exit(@lock);
        }
      }
    }

    [System.Security.SecurityCritical]
    static ModuleUninitializer()
    {
      @lock = new object();
      _ModuleUninitializer = new ModuleUninitializer();
    }

    [System.Security.SecuritySafeCritical]
    private ModuleUninitializer()
    {
      // The same delegate is attached to both events, so the handlers run on whichever of them is
      // raised.
      System.EventHandler handler = new System.EventHandler(SingletonDomainUnload);
      System.AppDomain.CurrentDomain.DomainUnload += handler;
      System.AppDomain.CurrentDomain.ProcessExit += handler;
    }

    [System.Runtime.ConstrainedExecution.PrePrepareMethod]
    [System.Security.SecurityCritical]
    private void SingletonDomainUnload(object source, System.EventArgs arguments)
    {
      bool lockTaken = false;
      System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
      try
      {
        System.Runtime.CompilerServices.RuntimeHelpers.PrepareConstrainedRegions();
        System.Threading.Monitor.Enter(@lock, ref lockTaken);
        // Runs from the most recently pushed handler back to the first; an exception from one
        // handler skips the rest, while finally still releases the lock.
        foreach (System.EventHandler handler in this)
        {
          handler(source, arguments);
        }
      }
      finally
      {
        if (lockTaken)
        {
          System.Threading.Monitor.Exit(@lock);
        }
      }
    }
  }
}
