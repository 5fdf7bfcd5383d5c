/*
 * Exposes the available UI commands, an event that signals when that list changes, and three
 * login, registration and workspace-connection actions.
 */
using System;
using System.Collections.Generic;

namespace Melnotro.Manufacturing.App.UI.Common.Services
{
	public interface IAmfAppUICommandsProvider
	{
		#region Events

		event EventHandler CommandsChanged;

		#endregion Events

		#region Methods

		/// <summary>
		/// Gets the available commands.
		/// </summary>
		IEnumerable<AmfAppUICommand> GetCommands();

		void Login();
		void RegisterToA365();
		void ConnectToWorkspace();
		#endregion
	}
}
