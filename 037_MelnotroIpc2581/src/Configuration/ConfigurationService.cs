/*
 * Shows the configuration form as a modal dialog owned by the host's main window. It returns the
 * edited settings and whether the user confirmed with OK.
 */
using System;
using System.Windows.Forms;
using Melnotro.Ipc2581;
using DXP;

namespace Melnotro.Ipc2581.Configuration
{
	public static class ConfigurationService
	{
		private static bool isInitialized;

		public static bool ShowConfigurationUi(Configuration configuration, out Configuration configurationResult)
		{
			// Runs once per process. SetCompatibleTextRenderingDefault throws
			// InvalidOperationException once a window already exists, and that case is ignored.
			if (!isInitialized)
			{
				System.Windows.Forms.Application.EnableVisualStyles();
				
				try
				{
					System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
				}
				catch (InvalidOperationException)
				{
					// hides exception
				}
				isInitialized = true;
			}

			var configForm = new ConfigurationForm(configuration);

			var nativeHwnd = new NativeWindow();
			try
			{
				nativeHwnd.AssignHandle(DXP.Utils.MessageRouterGetStateMainWindowHandle());

				var cRes = configForm.ShowDialog(nativeHwnd);

				// The form's settings are handed back even on cancel, so callers must check the
				// return value.
				configurationResult = configForm.Configuration;

				return cRes == DialogResult.OK;
			}
			finally
			{
				// ReleaseHandle only detaches the wrapper and leaves the host window alive.
				nativeHwnd.ReleaseHandle();
			}
		}
	}
}
