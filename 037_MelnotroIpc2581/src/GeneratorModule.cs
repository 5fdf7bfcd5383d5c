/*
 * Registers one export command with the host. Running it shows the settings dialog, takes the
 * current PCB, builds a revision A or B IPC-2581 object tree and writes it to an XML file beside
 * the board file. Before parsing, the chosen settings are copied into static state
 * (Constants.Epsilon and InternalMeasure units and precision), and progress is reported around the
 * work. Errors are shown in message boxes. A separate static helper lists the board outline
 * segments in a table.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Melnotro.Ipc2581.Configuration;
using Melnotro.Ipc2581.Engine;
using Melnotro.Ipc2581.Ipc2581Processing;
using Melnotro.Ipc2581.Ipc2581Processing.RevA;
using Melnotro.Ipc2581.Ipc2581Processing.RevB;
using Melnotro.Ipc2581.Ipc2581Processing.RevB.Data;
using Melnotro.Ipc2581.PcbProcessing.Objects.Primitives;
using Melnotro.Ipc2581.PcbProcessing.Processing.Services;
using DXP;
using PCB;

namespace Melnotro.Ipc2581
{
	[ClassInterface(ClassInterfaceType.AutoDispatch)]
	public class GeneratorModule : DXP.ServerModule
	{
		public GeneratorModule(IClient argClient) : base(argClient, "IPC2581Exporter") { }

		/// <summary>
		/// Adds one row per outline segment, then fills dX and dY with each vertex's difference
		/// from the previous vertex.
		/// </summary>
		public static void MakeBoarderReportDataTable(IPCB_BoardOutline boardOutline)
		{
			var segmentsCount = boardOutline.GetState_PointCount();

			DataTable dataTable = new DataTable();
			dataTable.Columns.AddRange(new DataColumn[]
			{
				new DataColumn() {ColumnName = "Vx", Caption = "X", DataType = Type.GetType("System.Int32")},
				new DataColumn() {ColumnName = "dVx", Caption = "dX", DataType = Type.GetType("System.Int32")},
				new DataColumn() {ColumnName = "Vy", Caption = "Y", DataType = Type.GetType("System.Int32")},
				new DataColumn() {ColumnName = "dVy", Caption = "dY", DataType = Type.GetType("System.Int32")},
				new DataColumn() {ColumnName = "Angle1", Caption = "Angle1", DataType = Type.GetType("System.Double")},
				new DataColumn() {ColumnName = "Angle2", Caption = "Angle2", DataType = Type.GetType("System.Double")},
				new DataColumn() {ColumnName = "Cx", Caption = "Cx", DataType = Type.GetType("System.Int32")},
				new DataColumn() {ColumnName = "Cy", Caption = "Cy", DataType = Type.GetType("System.Int32")},
				new DataColumn() {ColumnName = "Kind", Caption = "Kind", DataType = Type.GetType("System.String")},
				new DataColumn() {ColumnName = "Radius", Caption = "Radius", DataType = Type.GetType("System.Int32")}
			});

			for (int i = 0; i < segmentsCount; i++)
			{
				var segment = IPCB_PolygonHelper.GetState_Segments(boardOutline, i);
				var row = dataTable.NewRow();

				row["Cx"] = segment.Cx;
				row["Cy"] = segment.Cy;
				row["Angle1"] = segment.Angle1;
				row["Angle2"] = segment.Angle2;
				row["Kind"] = Enum.GetName(segment.Kind.GetType(), segment.Kind);
				row["Radius"] = segment.Radius;
				row["Vx"] = segment.Vx;
				row["Vy"] = segment.Vy;

				dataTable.Rows.Add(row);
			}

			var rows = dataTable.Rows;
			int c = rows.Count;

			// With no rows the loop is skipped, so the modulo below never divides by zero.
			for (int i = 0; i < c; i++)
			{
				var currentRow = rows[i];
				// The index wraps around: with 4 rows, row 0 is paired with row 3, which covers
				// the closing edge.
				var prevRow = rows[(i + c - 1) % c];
				currentRow["dVx"] = (int)currentRow["Vx"] - (int)prevRow["Vx"];
				currentRow["dVy"] = (int)currentRow["Vy"] - (int)prevRow["Vy"];
			}
		}

		/// <summary>
		/// The static settings are set before parsing starts and stay set afterwards. OnFinished
		/// runs in the finally block even when parsing or saving fails.
		/// </summary>
		public void ExportPcbToIpc2581(IPCB_Board pcbBoard, string fileName, Configuration.Configuration configuration)
		{
			try
			{
				ProgressReportingService.OnStarted();

				ProgressReportingService.OnProgressChanged(ProgressPhase.Initializing);
				try
				{
					InitializeConstants();
					SetConfiguration(configuration);

					ProgressReportingService.OnProgressChanged(ProgressPhase.BuildingOutput);
					object rootObject;
					switch (configuration.Version)
					{
						case Configuration.Configuration.IPC2581Version.B:
							rootObject = ParseB(pcbBoard, configuration.IsWiseSupport);
							break;
						case Configuration.Configuration.IPC2581Version.A:
							rootObject = ParseA(pcbBoard, configuration.IsWiseSupport);
							break;
						// Any value other than A or B falls back to revision B.
						default:
							rootObject = ParseB(pcbBoard, configuration.IsWiseSupport);
							break;
					}

					ProgressReportingService.OnProgressChanged(ProgressPhase.WritingFile);
					IPC2581FileProcessor.SaveAsFile(rootObject, fileName);
				}
				finally
				{
					ProgressReportingService.OnFinished();
				}
			}
			catch (Exception ex)
			{
				// The failure is shown here and rethrown as a plain Exception carrying the full
				// text. The RegisterCommand wrapper then catches it and shows its own box.
				var errorText = ex.ToString();

				System.Windows.Forms.MessageBox.Show(errorText, "IPC-2581 Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

				throw new Exception(ex.ToString());
			}
		}

		protected override IServerDocument NewDocumentInstance(string argKind, string argFileName)
		{
			return null;
		}

		#region Commands

		protected override void InitializeCommands()
		{
			RegisterCommand("ExportPCBToIPC2581", RunExportPCBToIpc2581Engine);
		}

		/// <summary>
		/// The board file's full name, extension included, gets a suffix: Main.PcbDoc becomes
		/// Main.PcbDoc_IPC-2581.xml in basePath.
		/// </summary>
		static string GetOutputFileName(string basePath, IPCB_Board pcbBoard)
		{
			string fileName = pcbBoard.GetState_FileName();
			fileName = Path.Combine(basePath, Path.GetFileName(fileName) + @"_IPC-2581.xml");
			return fileName;
		}

		private static IPC2581Data ParseA(IPCB_Board pcbBoard, bool isWiseSupport)
		{
			IPC2581AProcessor processor = new IPC2581AProcessor();
			return processor.ParsePCB(pcbBoard, isWiseSupport);
		}

		private static Melnotro.Ipc2581.Ipc2581Processing.RevB.Data.IPC2581Type ParseB(IPCB_Board pcbBoard, bool isWiseSupport)
		{
			IPC2581BProcessor processor = new IPC2581BProcessor();
			return processor.ParsePCB(pcbBoard, isWiseSupport);
		}

		void RegisterCommand(string argCommandId, DXP.CommandProc commandProc)
		{
			// Every registered command is wrapped, so an exception shows in a message box instead
			// of reaching the host.
			CommandLauncher.RegisterCommand(argCommandId, delegate (DXP.IServerDocumentView view, ref string parameters)
			{
				try
				{
					commandProc.Invoke(view, ref parameters);
				}
				catch(Exception ex)
				{
					System.Windows.Forms.MessageBox.Show(ex.ToString(), "IPC-2581 Export Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}				
			}, null);
		}

		void SetConfiguration(Configuration.Configuration configuration)
		{
			InternalMeasure.DimensionStyle = configuration.MeasurementSystem;
			InternalMeasure.Precision = configuration.FloatingPointPrecision;
		}

		void RunExportPCBToIpc2581Engine(DXP.IServerDocumentView argContext, ref string argParameters)
		{
			Configuration.Configuration configuration;

			// Each run starts from Defaults, so earlier choices are not carried over. On cancel
			// the method returns before the board is read.
			var cRes = ConfigurationService.ShowConfigurationUi(Configuration.Configuration.Defaults, out configuration);

			if (!cRes)
			{
				return;
			}

			IPCB_ServerInterface PCBServer = PCB.GlobalVars.PCBServer;
			IPCB_Board pcbBoard = IPCB_ServerInterfaceHelper.GetCurrentPCBBoard(PCBServer);
			string fileName = pcbBoard.GetState_FileName();
			// The output goes into the board file's own folder.
			fileName = GetOutputFileName(System.IO.Path.GetDirectoryName(fileName), pcbBoard);
			ExportPcbToIpc2581(pcbBoard, fileName, configuration);
		}

		void InitializeConstants()
		{
			// Reset on every export because Epsilon is a public static that other code can change.
			Constants.Epsilon = 10d;
		}

		#endregion
	}
}
