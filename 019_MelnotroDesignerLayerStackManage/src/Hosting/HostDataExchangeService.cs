/*
 * Moves the layer stack data as bytes between the host and this component. DataExchangeMode picks
 * one of three channels: a file on disk, a named memory-mapped file, or strings on the
 * HostingConfiguration. LoadData and SaveData switch on the mode, and any other mode throws. The
 * memory-mapped save writes a length-prefixed block, signals the host through named events and
 * blocks until the host answers. The two dialog methods decode the bytes as UTF-8 and pass the
 * text to the host's callback.
 */
using System;
using System.ComponentModel.Composition;
using System.IO;
using System.IO.MemoryMappedFiles;
using System.Security.AccessControl;
using System.Text;
using System.Threading;

using Melnotro.Designer.LayerStackManager.Interfaces.Hosting;

namespace Melnotro.Designer.LayerStackManager.Hosting
{
    [Export(typeof(IHostDataExchangeService))]
    internal class HostDataExchangeService : IHostDataExchangeService
    {
        /// <summary>
        /// Reads the whole file into memory; FileMode.Open throws if InputDataFile does not exist.
        /// </summary>
        private byte[] LoadDataFromFileSystem(HostingConfiguration configuration)
        {
            using (var inputFile = new FileStream(configuration.InputDataFile, FileMode.Open, FileAccess.Read))
            {
                using (var output = new MemoryStream())
                {
                    inputFile.CopyTo(output);
                    return output.ToArray();
                }
            }
        }

        /// <summary>
        /// InputDataFile is used as the name of an existing mapping here, not as a path;
        /// OpenExisting throws if no mapping with that name exists.
        /// </summary>
        private byte[] LoadDataFromMemoryMappedFile(HostingConfiguration configuration)
        {
            var mappedFile = MemoryMappedFile.OpenExisting(configuration.InputDataFile);
            using (var stream = mappedFile.CreateViewStream())
            {
                using (var output = new MemoryStream())
                {
                    stream.CopyTo(output);
                    return output.ToArray();
                }
            }
        }

        private byte[] LoadDataFromClr(HostingConfiguration configuration)
        {
            // UTF-8 encoding keeps non-ASCII characters, and the same applies when the data is
            // written back.
            return Encoding.UTF8.GetBytes(configuration.InputData);
        }

        public byte[] LoadData(HostingConfiguration configuration)
        {
            switch (configuration.DataExchangeMode)
            {
                case HostDataExchangeMode.FileSystem:
                    return LoadDataFromFileSystem(configuration);
                case HostDataExchangeMode.MemoryMappedFiles:
                    return LoadDataFromMemoryMappedFile(configuration);
                case HostDataExchangeMode.Clr:
                    return LoadDataFromClr(configuration);
                default:
                    throw new Exception();
            }
        }

        /// <summary>
        /// FileMode.Create replaces any existing output file entirely.
        /// </summary>
        private void SaveDataToFileSystem(HostingConfiguration configuration, byte[] data)
        {
            using (var output = new FileStream(configuration.OutputDataFile, FileMode.Create, FileAccess.Write))
            {
                using (var stream = new MemoryStream(data))
                {
                    stream.CopyTo(output);
                }
            }
        }

        /// <summary>
        /// The four extra bytes hold the Int32 length that BinaryWriter writes before the data. The
        /// reader can then tell the real data length from the mapping's size.
        /// </summary>
        private void SaveDataToMemoryMappedFile(HostingConfiguration configuration, byte[] data)
        {
            var security = new MemoryMappedFileSecurity();
            // This rule grants the "everyone" account full control of the new mapping.
            security.AddAccessRule(new AccessRule<MemoryMappedFileRights>("everyone", MemoryMappedFileRights.FullControl, AccessControlType.Allow));
            using (var mappedFile = MemoryMappedFile.CreateNew(configuration.OutputDataFile, data.Length + 4,
                                                               MemoryMappedFileAccess.ReadWrite, MemoryMappedFileOptions.None, security, HandleInheritability.Inheritable))
            {
                using (var stream = mappedFile.CreateViewStream())
                {
                    using (var writer = new BinaryWriter(stream))
                    {
                        writer.Write(data.Length);
                        writer.Write(data);
                    }
                }

                // The auto-reset "saved" event is created unsignalled before the "saving" event is
                // set, so a reply from the host cannot arrive before it exists. OpenExisting
                // throws if the host has not created the saving event. WaitOne has no timeout, and
                // the outer using keeps the mapping alive until the host replies.
                using (var waitEvent = new EventWaitHandle(false, EventResetMode.AutoReset, configuration.SavedEventName))
                {
                    using (var notifyEvent = EventWaitHandle.OpenExisting(configuration.SavingEventName))
                    {
                        notifyEvent.Set();
                    }

                    waitEvent.WaitOne();
                }
            }
        }

        /// <summary>
        /// In Clr mode the output string stays on the configuration, where
        /// LayerStackManagerHost.Run reads it after the shell returns.
        /// </summary>
        private void SaveDataToClr(HostingConfiguration configuration, byte[] data)
        {
            configuration.OutputData = Encoding.UTF8.GetString(data);
        }

        public void SaveData(HostingConfiguration configuration, byte[] data)
        {
            switch (configuration.DataExchangeMode)
            {
                case HostDataExchangeMode.FileSystem:
                    SaveDataToFileSystem(configuration, data);
                    break;
                case HostDataExchangeMode.MemoryMappedFiles:
                    // In MemoryMappedFiles mode OutputDataFile holds the name of the mapping to
                    // create.
                    SaveDataToMemoryMappedFile(configuration, data);
                    break;
                case HostDataExchangeMode.Clr:
                    SaveDataToClr(configuration, data);
                    break;
                default:
                    throw new Exception();
            }
        }

        /// <summary>
        /// The host's Callback must be set; in Run it is the object the COM caller passed in.
        /// </summary>
        public void OpenDrillPairsConfigurationDialog(HostingConfiguration configuration, byte[] data, string substackId, long modalParentHandle)
        {
            string text = Encoding.UTF8.GetString(data);

            configuration.Callback.RunDrillPairConfiguration(modalParentHandle, text, substackId);
        }

        public void OpenImpedanceCalculationDialog(HostingConfiguration configuration, byte[] data, string substackId, long modalParentHandle)
        {
            var text = Encoding.UTF8.GetString(data);

            configuration.Callback.RunImpedanceCalculation(modalParentHandle, text, substackId);
        }
    }
}
