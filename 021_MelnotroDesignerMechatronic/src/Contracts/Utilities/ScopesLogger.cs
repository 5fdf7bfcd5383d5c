/*
 * Logs indented entry and exit lines around a scope used in a using block. The constructor logs
 * the calling method's name and raises a per-thread nesting level. Trace and Debug add lines
 * inside the scope with elapsed seconds. Dispose logs the exit and lowers the level. Nothing is
 * written unless Trace is on, or debugLevel is set and Debug is on.
 */
using System;
using System.Diagnostics;
using Melnotro.Designer.Mechatronic.Contracts;
using NLog;

namespace Melnotro.Designer.Mechatronic.Contracts.Utilities {
	public class ScopesLogger: IDisposable {		
		/// <summary>
		/// This is the nesting depth per thread, and each level adds one space of indentation, so
		/// depths on different threads stay apart.
		/// </summary>
		[ThreadStatic] static int level;

		readonly Logger log;
		string codearea;
		int ticksAtStart;
		bool debugLevel;
		
		public ScopesLogger (IErrorHandlingService service, bool debugLevel = false) {
    		if (service == null || service.Logger == null) 
				return;
			log = service.Logger;
			this.debugLevel = debugLevel;

			if (!log.IsTraceEnabled)
			{
				if (!debugLevel || !log.IsDebugEnabled)
					return;
			}

			// Frame 0 is this constructor, so frame 1 is the method that created the logger, and
			// its name becomes the scope label.
			var stack = new StackTrace();
			if (stack.FrameCount < 2) 
				return;

			Init(stack);
		}

		public ScopesLogger (Logger logger, bool debugLevel = false) {
            log = logger;
			this.debugLevel = debugLevel;

			if (!log.IsTraceEnabled)
			{
				if (!debugLevel || !log.IsDebugEnabled)
					return;
			}

			var stack = new StackTrace();
			if (stack.FrameCount < 2) 
				return;

			Init(stack);
		}

		void Init(StackTrace stack)
		{
			var info = stack.GetFrame (1).GetMethod ();
			if (null == info)
				return;
			if (info.DeclaringType != null) codearea = info.DeclaringType.Name;
			codearea += ".";
			codearea += info.Name;

			var entryLine = new String (' ', level) + "->" + codearea;
			if (debugLevel)
				log.Debug (entryLine);
			else 
				log.Trace (entryLine);
			level++;
			ticksAtStart = Environment.TickCount;
		}

		public void Trace(string text) {
			if ((log == null) || !log.IsTraceEnabled)
				return;
			// Elapsed milliseconds become seconds, so 1500 ticks gives 1.5.
			var time = (Environment.TickCount - ticksAtStart) / 1000.0;
			log.Trace (new String (' ', level) + String.Format("@ {0} : {1}  Secs:{2}", codearea, text, time));
		}

		public void Debug(string text) {
			if ((log == null) || !log.IsDebugEnabled)
				return;		

			var time = (Environment.TickCount - ticksAtStart) / 1000.0;
			if (debugLevel || log.IsTraceEnabled) {
                log.Debug(new String(' ', level) + String.Format("@ {0} : {1}  Secs:{2}", codearea, text, time));
			} else {
                log.Debug (new String (' ', level) + text);
			}
		}

		public void Dispose() {
			if (log == null) 
				return;

			if (!log.IsTraceEnabled) {
				if (!debugLevel || !log.IsDebugEnabled)
					return;
			}            

			// codearea is set only when Init ran, so only a scope that logged an entry and raised
			// level logs an exit and lowers it.
			if (!string.IsNullOrEmpty (codearea)) {
				var time = (Environment.TickCount - ticksAtStart) / 1000.0;				
                var exitLine = new String(' ', level) + "<-" +
                  codearea + String.Format(" Secs:{0}", time);
                if (debugLevel)
                    log.Debug(exitLine);
                else
                    log.Trace(exitLine);
                level--;
			}        
		}
	}
}
