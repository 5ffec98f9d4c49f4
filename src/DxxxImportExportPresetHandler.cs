/*
 * Exports the device's current preset to a text file and imports such a file back into the device.
 * Export works asynchronously: it requests bank reads, finishes inside the BankRead handler once
 * the needed data has arrived, and writes the file on the UI thread once that handler returns.
 * Import shows an open dialog, then checks and parses the file into rawBankData. It writes the data
 * to the current preset, renames the preset if needed, and then reloads the preset and refreshes
 * the displays. Only D400 and D700 devices are handled, and D400 files carry a second HUI data
 * line, which is written into the preset's slot of its HUI bank once that bank has been read.
 */
using Microsoft.Win32;
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows;

namespace ObbeNor
{
    public class DxxxImportExportPresetHandler
    {
        private Dxxx CurrentDevice;
        private byte[] rawBankData;
        private byte[] rawBankDataHUI;
        private byte[] rawBankDataHUICompleteBank;
        /// <summary>
        /// Gates the BankRead handler, so bank reads started neither by Export nor by an import's
        /// HUI step are ignored.
        /// </summary>
        private bool ExportIsInProgress;
        /// <summary>
        /// Set by Save when an imported D400 file carries HUI data, until the HUI bank it requested
        /// arrives and is written back.
        /// </summary>
        private bool ImportHUIIsInProgress;
        string importedPresetName = "";

        public DxxxImportExportPresetHandler(Dxxx CurrentDevice)
        {
            this.CurrentDevice = CurrentDevice;
            ResetVars();
            CurrentDevice.BankRead += CurrentDevice_BankRead;
        }

        /// <summary>
        /// For D400 the preset bank must arrive before the HUI bank (0x12 to 0x15). A HUI bank seen
        /// while rawBankData is still null is skipped, and ExportIsInProgress stays true. ReadBank
        /// requests the banks in that order.
        /// </summary>
        private void CurrentDevice_BankRead(byte dataBank, byte[] rawData, bool error)
        {
            if (ImportHUIIsInProgress && !error && dataBank == CurrentDevice.GetCurrentHUIBank())
            {
                ImportHUIIsInProgress = false;
                Array.Copy(rawBankDataHUI, 0, rawData, CurrentDevice.GetCurrentHUIDataOffset(), rawBankDataHUI.Length);
                CurrentDevice.WriteRawDataToDevicePreset(dataBank, rawData);
                CurrentDevice.PresetReloadOnTheFly((byte)CurrentDevice.CurrentPreset.ID, true);
                return;
            }
            if (!ExportIsInProgress)
            {
                return;
            }
            if (error)
            {
                ExportIsInProgress = false;
                return;
            }

            if (dataBank == CurrentDevice.CurrentPreset.ID)
            {
                rawBankData = rawData;
            }
            if (CurrentDevice is D400)
            {
                if ((dataBank == DeviceConsts.D400Consts.FlashHUIBank1Start || dataBank == DeviceConsts.D400Consts.FlashHUIBank2Start || dataBank == DeviceConsts.D400Consts.FlashHUIBank3Start || dataBank == DeviceConsts.D400Consts.FlashHUIBank4Start) && rawBankData != null)
                {
                    rawBankDataHUICompleteBank = rawData;
                    rawBankDataHUI = CurrentDevice.ExtractCurrentHUIDataRaw(rawData);
                    Application.Current.Dispatcher.BeginInvoke((Action)(() => SaveToFile(rawBankData, rawBankDataHUI, CurrentDevice.CurrentPreset.Name)));
                    ExportIsInProgress = false;
                }
            }
            else if (CurrentDevice is D700)
            {
                // For D700 the first callback ends the export. If that bank was not the preset
                // bank, rawBankData is still null and SaveToFile returns false without showing a
                // dialog.
                Application.Current.Dispatcher.BeginInvoke((Action)(() => SaveToFile(rawBankData, CurrentDevice.CurrentPreset.Name)));
                ExportIsInProgress = false;
            }
        }

        private void ResetVars()
        {
            rawBankData = null;
            rawBankDataHUI = null;
            rawBankDataHUICompleteBank = null;
            ImportHUIIsInProgress = false;
        }

        /// <summary>
        /// The preset bank is requested first. D400 then also requests its current HUI bank, which
        /// the handler needs after the preset data.
        /// </summary>
        private void ReadBank()
        {
            CurrentDevice.ReadBankPreset((byte)CurrentDevice.CurrentPreset.ID);
            if (CurrentDevice is D400)
            {
                CurrentDevice.ReadBankPreset(CurrentDevice.GetCurrentHUIBank());
            }
        }

        public void Import()
        {
            ResetVars();
            if (ImportAndSaveToDevice())
            {
                CurrentDevice.PresetReloadOnTheFly((byte)CurrentDevice.CurrentPreset.ID, true);
                CurrentDevice.RefreshAllDisplays();
                CurrentDevice.NotifyConnectorAboutPossibleModeChange();
            }
        }

        public void Export()
        {
            ResetVars();
            ExportIsInProgress = true;
            ReadBank();
        }

        private bool ImportAndSaveToDevice()
        {
            // Expected data length in bytes: 1024 for D400 and 2048 for D700. Other device types
            // can't import.
            var size = 0;
            string type = "Dxxx";
            if ((CurrentDevice is D400))
            {
                size = DeviceConsts.D400Consts.DataBankSize;
                type = "D400";
            }
            else if (CurrentDevice is D700)
            {
                size = DeviceConsts.D700Consts.DataBankSize;
                type = "D700";
            }
            else
            {
                return false;
            }

            rawBankData = new byte[size];

            Microsoft.Win32.OpenFileDialog ofd = new Microsoft.Win32.OpenFileDialog();
            ofd.DefaultExt = ".aPres";
            ofd.Filter = "Zaldatia Presets (.aPres)|*.aPres";

            var presetsPath = Path.GetDirectoryName(Assembly.GetEntryAssembly().Location) + @"\Presets";
            if (Directory.Exists(presetsPath))
            {
                ofd.CustomPlaces.Add(new FileDialogCustomPlace(presetsPath));
            }

            Nullable<bool> result = ofd.ShowDialog();
            if (!result.HasValue || !result.Value)
            {
                return false;
            }

            string filename = ofd.FileName;
            string[] lines;
            try
            {
                lines = File.ReadAllLines(filename);
            }
            catch
            {
                MessageBox.Show("Error opening file. Please make sure file is readable.");
                return false;
            }
            // Every format problem, including missing lines, wrong lengths and non-hex characters,
            // lands in the catch below and rejects the file.
            try
            {
                if (lines[0] != type + " Preset" || lines[1] != "1.0")
                    throw new Exception();

                string name = lines[2];
                string dataChunk = lines[3];

                if (dataChunk.Length != size * 2)
                    throw new Exception();

                // Each byte is read from two hex characters, so "0AFF" yields 0x0A then 0xFF. The
                // length check above guarantees exactly size pairs.
                for (int i = 0; i < size; i++)
                {
                    string byteVal = "" + dataChunk[i * 2] + dataChunk[i * 2 + 1];
                    rawBankData[i] = (byte)int.Parse(byteVal, NumberStyles.HexNumber);
                }


                if (CurrentDevice is D400)
                {
                    // The HUI line is optional; when present it must hold exactly 256 bytes,
                    // written as 512 hex characters.
                    if (lines.Length > 4)
                    {
                        var dataChunk2 = lines[4];
                        if (dataChunk2.Length != 256 * 2)
                            throw new Exception();

                        rawBankDataHUI = new byte[256];
                        for (int i = 0; i < 256; i++)
                        {
                            string byteVal = "" + dataChunk2[i * 2] + dataChunk2[i * 2 + 1];
                            rawBankDataHUI[i] = (byte)int.Parse(byteVal, NumberStyles.HexNumber);
                        }
                    }
                }


                importedPresetName = name;
            }
            catch
            {
                MessageBox.Show("Error importing file. This file isn't a valid preset file.");
                return false;
            }
            Save();
            return true;
        }

        /// <summary>
        /// Writes the parsed bank to the current preset, then renames the preset only when the
        /// imported name differs. If SetName rejects the name, the preset gets an empty name
        /// instead. Whenever a rename is attempted, the names are saved to the device. Last, when
        /// the file carried HUI data, the HUI bank is requested so the BankRead handler can write it.
        /// </summary>
        private void Save()
        {
            if (rawBankData != null)
            {
                CurrentDevice.WriteRawDataToDevicePreset((byte)CurrentDevice.CurrentPreset.ID, rawBankData);
            }

            if (importedPresetName != CurrentDevice.CurrentPreset.Name)
            {
                if (!CurrentDevice.CurrentPreset.SetName(importedPresetName))
                {
                    CurrentDevice.CurrentPreset.SetName("");
                }
                CurrentDevice.SavePresetNamesToDevice();
            }
            if (rawBankDataHUI != null)
            {
                ImportHUIIsInProgress = true;
                CurrentDevice.ReadBankPreset(CurrentDevice.GetCurrentHUIBank());
            }
        }

        private bool SaveToFile(byte[] dat, string defaultName = "Preset.aPres")
        {
            return SaveToFile(dat, null, defaultName);
        }

        /// <summary>
        /// Returns false without a dialog when dat is null, when a D400 export has no HUI data, or
        /// for any other device type.
        /// </summary>
        private bool SaveToFile(byte[] dat, byte[] datHUI, string defaultName = "Preset.aPres")
        {
            if (dat == null)
            {
                return false;
            }

            string type = "Dxxx";
            if (CurrentDevice is D700)
            {
                type = "D700";
            }
            else if (CurrentDevice is D400)
            {
                if (datHUI == null)
                {
                    return false;
                }
                type = "D400";
            }
            else
            {
                return false;
            }

            var lines = new string[] { type + " Preset", "1.0", defaultName, "", "" };
            var dataLine = lines.Length - 2;

            var sfd = new Microsoft.Win32.SaveFileDialog();
            sfd.FileName = defaultName;
            sfd.DefaultExt = ".aPres";
            sfd.Filter = "Zaldatia Presets (.aPres)|*.aPres";
            Nullable<bool> result = sfd.ShowDialog();
            if (!result.HasValue || !result.Value)
            {
                return false;
            }
            string filename = sfd.FileName;

            foreach (byte b in dat)
            {
                // Each byte becomes two uppercase hex digits, so 10 is written as 0A, which
                // matches the parser in ImportAndSaveToDevice.
                lines[dataLine] += b.ToString("X2");
            }

            if (CurrentDevice is D400)
            {
                if (datHUI != null)
                {
                    var i = lines.Length - 1;
                    foreach (byte b in datHUI)
                        lines[i] += b.ToString("X2");
                }
            }

            try
            {
                File.WriteAllLines(filename, lines);
            }
            catch
            {
                MessageBox.Show("Error while saving. Please choose another location!", "Error");
                return false;
            }

            return true;
        }
    }
}
