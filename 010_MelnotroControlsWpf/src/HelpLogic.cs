/*
 * Turns help requests into topic ids and opens the topic the host process returns. The host
 * executable must export ClientAPI_GetServerName and ClientAPI_GetHelpTopic; ClientApi binds them
 * once, in its static constructor, from the process's main module. An assembly is mapped to a
 * server name through its first module's file name, server and control names are joined into an
 * id, and the returned topic string is passed to ProcessHelper.SafeStartProcess.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Melnotro.Controls.Wpf.Extensions;

namespace Melnotro.Controls.Wpf
{
	public static class HelpLogic
	{
		internal static string GetDllName(Assembly assembly)
		{
			// First module's file name without its extension, so "Foo.dll" gives "Foo"; an
			// assembly with no modules yields null.
			return Path.GetFileNameWithoutExtension(assembly.GetModules().FirstOrDefault()?.Name);
		}

		public static void ShowHelp(string serverName, string name, string subName = null)
		{
			// A blank server, including one the host could not map from an assembly, shows
			// nothing.
			if (string.IsNullOrWhiteSpace(serverName))
			{
				return;
			}

			var helpTopicId = GetTopicId(serverName, name, subName);

			var gotTopic = ClientApi.GetHelpTopic(helpTopicId, out var helpTopic);

			if (!gotTopic)
			{
				return;
			}

			ProcessHelper.SafeStartProcess(helpTopic);
		}

		public static void ShowHelp(Assembly assembly, string name, string subName = null)
		{
			ShowHelp(GetServerNameFromAssembly(assembly), name, subName);
		}

		private static string GetTopicId(string serverName, string controlHelpName, string controlFullName = null)
		{
			// Example: server "Srv", name "Main", sub "Grid" gives "Srv.Dlg.Main.Grid"; a blank
			// sub, or one equal to the name ignoring case, gives "Srv.Dlg.Main".
			var id = serverName + ".Dlg." + controlHelpName;
			if (!string.IsNullOrWhiteSpace(controlFullName) && !string.Equals(controlHelpName, controlFullName, StringComparison.OrdinalIgnoreCase))
			{
				id = id + "." + controlFullName;
			}

			return id;
		}

		private static string GetServerNameFromAssembly(Assembly assembly)
		{
			var gotServerName = ClientApi.GetServerName(GetDllName(assembly), out var name);
			if (!gotServerName)
			{
				return null;
			}
			return name;
		}

		private static class ClientApi
		{
			[DllImport("kernel32.dll", EntryPoint = "GetProcAddress", CharSet = CharSet.Ansi, SetLastError = true)]
			private static extern IntPtr GetProcedureAddress(IntPtr moduleHandle, string name);
			[UnmanagedFunctionPointer(CallingConvention.StdCall)]
			[return: MarshalAs(UnmanagedType.I1)]
			private delegate bool GetHelpTopicDelegate([MarshalAs(UnmanagedType.BStr)] string helpTopicId, [MarshalAs(UnmanagedType.BStr)] out string helpTopicName);
			[UnmanagedFunctionPointer(CallingConvention.StdCall)]
			private delegate bool GetServerNameDelegate([MarshalAs(UnmanagedType.BStr)] string dllName, [MarshalAs(UnmanagedType.BStr)] out string serverName);

			private static readonly string ModuleName;

			private static readonly GetHelpTopicDelegate GetHelpTopicMethod;
			private static readonly GetServerNameDelegate GetServerNameMethod;

			static ClientApi()
			{
				var module = System.Diagnostics.Process.GetCurrentProcess().MainModule;
				ModuleName = Path.GetFileName(module.FileName);
				// The main module's base address is its module handle, so GetProcAddress looks up
				// exports of the host executable itself.
				var moduleHandle = module.BaseAddress;
				GetHelpTopicMethod = GetProcedureDelegate<GetHelpTopicDelegate>(moduleHandle, "ClientAPI_GetHelpTopic");
				GetServerNameMethod = GetProcedureDelegate<GetServerNameDelegate>(moduleHandle, "ClientAPI_GetServerName");
			}

			public static bool GetHelpTopic(string helpTopicId, out string helpTopicName)
			{
				// A missing export surfaces here, on first use, instead of failing type
				// initialization.
				if (GetHelpTopicMethod == null)
				{
					throw new Exception("Method ClientAPI_GetHelpTopic does not exists in the " + ModuleName);
				}
				return GetHelpTopicMethod(helpTopicId, out helpTopicName);
			}
			public static bool GetServerName(string dllName, out string serverName)
			{
				if (GetServerNameMethod == null)
				{
					throw new Exception("Method ClientAPI_GetServerName does not exists in the " + ModuleName);
				}
				return GetServerNameMethod(dllName, out serverName);
			}

			private static T GetProcedureDelegate<T>(IntPtr moduleHandle, string name)
			{
				var functionPtr = GetProcedureAddress(moduleHandle, name);
				// Null delegate when the export is not found.
				return functionPtr != IntPtr.Zero ? Marshal.GetDelegateForFunctionPointer<T>(functionPtr) : default;
			}
		}
	}
}
