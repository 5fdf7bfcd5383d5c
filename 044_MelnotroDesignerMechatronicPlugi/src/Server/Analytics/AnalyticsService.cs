/*
 * Provides analytics to the add-in through MEF. An opt-in flag and a per-executable installation
 * id live in the registry, and Start builds a native AnalyticsMonitor labelled with the host and
 * user properties set on this object. Tracking calls forward to that monitor and do nothing while
 * none runs. Set the descriptive properties before Start, because their values are copied into the
 * labels only then.
 */
using Melnotro.Designer.Mechatronic.Contracts.Analitycs;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Diagnostics;

namespace Melnotro.Designer.Mechatronic.Plugin.Server.Analytics
{
	[Export(typeof(IAnalyticsService))]
	public class AnalyticsService : IAnalyticsService
	{
		private const string ConfigRoot = @"Software\Melnotro\CoDesigner";
		private const string Config32Root = @"Software\WOW6432Node\Melnotro\CoDesigner";
		private const string AnalyticsEnabled = nameof(AnalyticsEnabled);
		private const string InstallationPrefix = "Installation_";
		private const string MCADAddinsProductId = "YOUR_ANALYTICS_PRODUCT_ID";
		private const string OnValue = "1";
		private const string OffValue = "0";

		private AnalyticsMonitor monitor;
		private string installationID; // generates at 1st call and persist in the user's registry settings

		public string ProductName { get; set; }
		public string ProductVersion { get; set; }

		/// <summary>
		/// Reads the per-user value first and falls back to the machine-wide 32-bit view only when
		/// that value is missing or empty. Only the string "1" counts as enabled.
		/// </summary>
		public bool IsEnabled
		{
			get
			{
				using (RegistryKey key = Registry.CurrentUser.OpenSubKey(ConfigRoot))	// default registry view
				{
					string value = (string)key?.GetValue(AnalyticsEnabled, string.Empty);

					if (string.IsNullOrEmpty(value))
					{
						// alternative registry view in case of 64 bit OS and 32 bit application
						using (RegistryKey key32 = Registry.LocalMachine.OpenSubKey(Config32Root))
						{
							value = (string)key32?.GetValue(AnalyticsEnabled, string.Empty);
						}
					}

					return value == OnValue;
				}
			}
			// Writes only to the per-user key, which the getter reads first, so it overrides the
			// machine value. Start then creates a new monitor, or, when disabled, only stops the
			// current one.
			set
			{
				if (IsEnabled == value) return;

				RegistryKey key = Registry.CurrentUser.OpenSubKey(ConfigRoot, true);
				key ??= Registry.CurrentUser.CreateSubKey(ConfigRoot);

				if (key == null) return;

				key.SetValue(AnalyticsEnabled, value ? OnValue : OffValue);
				key.Dispose();

				Start();
			}
		}

		public string InstallationID
		{
			get
			{
				if (installationID != null) return installationID;

				var process = Process.GetCurrentProcess();
				// Keyed by the running executable's path, so each host program gets its own id.
				string installationRecord = InstallationPrefix + process.MainModule.FileName;

				using (RegistryKey installationKey = Registry.CurrentUser.OpenSubKey(ConfigRoot, true))
				{
					if (installationKey != null)
						installationID = installationKey.GetValue(installationRecord, null) as string;

					if (installationID == null) // new installation
					{
						// Thirty-two hex digits without hyphens. If the per-user key doesn't
						// exist, the id isn't saved and lasts only as long as this object.
						installationID = Guid.NewGuid().ToString("N");
						installationKey?.SetValue(installationRecord, installationID);
					}
				}

				return installationID;
			}
		}

		public string MCADType { get; set; }
		public string MCADVersion { get; set; }
		public bool? IsOnPermServer { get; set; }
		public bool? IsMelnotroUser { get; set; }
		public string PdmName { get; set; }
		public string Organisation { get; set; }
		public string UserId { get; set; }
		public string UserName { get; set; }
		public string UserEmail { get; set; }

		public void Start()
		{
			if (monitor != null) Stop();

			if (!IsEnabled) return;

			// Null flags count as off, so IsOnPermServer null gives "0".
			var labelValues = new List<Tuple<string, string>>
			{
				new Tuple<string, string>("MCAD_Type", MCADType),
				new Tuple<string, string>("MCAD_Version", MCADVersion),
				new Tuple<string, string>("MCAD_CoDesigner_Version", ProductVersion),
				new Tuple<string, string>("MCAD_IsOnPermServer", IsOnPermServer == true ? OnValue : OffValue),
				new Tuple<string, string>("MCAD_IsMelnotroUser", IsMelnotroUser == true ? OnValue : OffValue),
				new Tuple<string, string>("MCAD_PdmName", PdmName),
				new Tuple<string, string>("MCAD_Organization", Organisation),
				new Tuple<string, string>("UserId", UserId),
			};

			monitor = new AnalyticsMonitor(MCADAddinsProductId, ProductVersion);
			monitor.Initialize(InstallationID, labelValues);
		}

		public void Stop()
		{
			monitor?.Dispose();
			monitor = null;
		}

		/// <summary>
		/// Does nothing while no monitor runs, for example when analytics is disabled or after
		/// Stop.
		/// </summary>
		public void TrackEvent(string eventId)
		{
			monitor?.Track(eventId);
		}

		public void TrackValue(string valueId, long value)
		{
			monitor?.TrackValue(valueId, value);
		}
	}
}
