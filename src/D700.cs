/*
 * Drives the D700 main unit. Initialize sets the bank layout, one transport, eight D700F
 * extensions and 20 presets, and subscribes to incoming HID data. HID reports are moved to the WPF
 * dispatcher thread and then dispatched on data[2]: connection status, version numbers, fader
 * calibration and RGB calibration. Outgoing commands go through SendCommand as byte arrays, most
 * of them starting with 10. The encoder assignment mode and the static-display flag together
 * decide which display and encoder arrays each extension treats as active.
 */
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Media;

namespace ObbeNor;

public class D700 : Dxxx
{
    /// <summary>
    /// Raised for HID reports of type 0xfc with data[4], data[5] and data[6] as the arguments.
    /// </summary>
    public delegate void CalibrationMeasuredHandler(byte slaveNo, byte faderNo, byte val);
    public event CalibrationMeasuredHandler? CalibrationMeasured;

    /// <summary>
    /// Raised for HID reports of type 0xfd with the same three argument bytes as
    /// CalibrationMeasured.
    /// </summary>
    public delegate void CalibrationRGBReceivedHandler(
      byte slaveNo, byte encoder, byte val);
    public event CalibrationRGBReceivedHandler? CalibrationRGBReceived;
    /// <summary>
    /// None selects the physical encoders and displays; any other value selects the virtual set at
    /// index (int)mode - 1.
    /// </summary>
    public EncoderAssignmentMode currentEncoderAssignmentMode;
    public D700()
    {
        Initialize();
    }

    /// <summary>
    /// Run once, from the constructor. Every call adds another DataReceived handler and 20 more
    /// presets. The D700F instances get IDs 0–7, which they send on as extension numbers 1–8.
    /// </summary>
    private void Initialize()
    {
        DataBankSize = DeviceConsts.D700Consts.DataBankSize;
        PresetCount = DeviceConsts.D700Consts.PresetCount;
        FlashBankLowSettingsStart = DeviceConsts.D700Consts.FlashBankLowSettingsStart;
        FlashBankPresetNamesStart = DeviceConsts.D700Consts.FlashBankPresetNamesStart;
        FlashBankSettingsStart = DeviceConsts.D700Consts.FlashBankSettingsStart;
        PresetNameLength = DeviceConsts.D700Consts.PresetNameLength;
        PresetNameLengthStart = DeviceConsts.D700Consts.PresetNameLengthStart;
        FlashBankParts = DeviceConsts.D700Consts.FlashBankParts;
        Transport = new D700T(this);
        Extensions = [
          new D700F(this, 0),
          new D700F(this, 1),
          new D700F(this, 2),
          new D700F(this, 3),
          new D700F(this, 4),
          new D700F(this, 5),
          new D700F(this, 6),
          new D700F(this, 7)
        ];
        ActiveExtension = Extensions[0];
        for (int i = 0; i < PresetCount; i++)
        {
            this.lsPresets.Add(new PresetElement() { ID = i });
        }
        DataReceived += D700_DataReceived;
    }
    /// <summary>
    /// The order matters: outputs and extensions are reset first, then saved static texts are
    /// written back into the extensions. Only after that is the static mode reapplied. That last
    /// step runs after 100 ms on a task continuation and uses withRefresh true.
    /// </summary>
    public override void ResetDevice()
    {
        StaticDisplaysList = new ObservableCollection<OLEDDisplay>();
        currentEncoderAssignmentMode = EncoderAssignmentMode.None;
        AllLedsOff();
        ResetSpecificLayerOnDevice(1);

        foreach (DxxxF ex in Extensions)
        {
            ex.ResetDevice();
        }

        LoadStaticDisplayTextFromSaved();

        if (DisplayIsStatic)
        {
            Task.Delay(100).ContinueWith(t =>
              {
                  SetDisplayMode(DisplayIsStatic, true);
              });
        }
    }

    /// <summary>
    /// Each saved entry is placed by ExNo and No, so ExNo must be 0–7 and No must be within that
    /// extension's StaticDisplays, or the indexing throws.
    /// </summary>
    private void LoadStaticDisplayTextFromSaved()
    {
        if (StaticTextSaved != null)
        {
            foreach (OLEDDisplay d in StaticTextSaved)
            {
                Extensions[d.ExNo].Display.StaticDisplays[d.No]._TrackNo = d.TrackNo;
                Extensions[d.ExNo].Display.StaticDisplays[d.No]._TextLineTop = d.TextLineTop;
                Extensions[d.ExNo].Display.StaticDisplays[d.No]._TextLineBottom = d.TextLineBottom;
            }
        }
    }

    /// <summary>
    /// Switch values up to 160 are sent without an extension, and higher ones pass extensionID. For
    /// example, 161 with on = true sends NoteOn 161 with value 1 together with extensionID.
    /// </summary>
    public void ToggleSwitchLight(int switchHex, bool on, int extensionID =  0)
    {
        if (switchHex <= 160)
        {
            SendMessage(MidiMessageType.NoteOn, switchHex, Convert.ToInt32(on), 0);
        }
        else
        {
            SendMessage(MidiMessageType.NoteOn, switchHex, Convert.ToInt32(on), 0, extensionID);
        }
    }

    /// <summary>
    /// Command layout: 10, a selector byte, then extension, ring, R, G, B. The selector depends on
    /// Device.ThisAppIsConnector. D700F passes its ID + 1 as the extension.
    /// </summary>
    public void UpdateColor(Color col, byte ringID, byte extensionID = 0)
    {
        SendCommand([10, Device.ThisAppIsConnector ? (byte)0xb6 : (byte)0xb9, extensionID, ringID, col.R, col.G, col.B]);
    }

    public void SaveLowSettings()
    {
        SendCommand([32, 2]);
    }
    /// <summary>
    /// Static display mode overrides the chosen displays, but the encoders still follow the mode.
    /// Every extension is refreshed with force, so the new arrays reach the hardware immediately.
    /// </summary>
    public void ChangeCurrentEncoderAssignmentMode(EncoderAssignmentMode mode)
    {
        currentEncoderAssignmentMode = mode;

        foreach (DxxxF ex in Extensions)
        {
            if (mode == EncoderAssignmentMode.None)
            {
                ex.Display.CurrentlyActiveDisplays = ex.Display.Displays;
                ex.CurrentlyActiveEncoders = ex.Encoders;
            }
            else
            {
                ex.Display.CurrentlyActiveDisplays = ex.Display.VirtualDisplays[(int)mode - 1];
                ex.CurrentlyActiveEncoders = ex.VirtualEncoders[(int)mode - 1];
            }

            if (DisplayIsStatic)
            {
                ex.Display.CurrentlyActiveDisplays = ex.Display.StaticDisplays;
            }

            ex.Display.RefreshDisplays(true);
            ex.RefreshEncoders(true);
        }
    }

    /// <summary>
    /// Displays are cleared only when the mode actually changes. Switching back to non-static
    /// selects the physical Displays even when a virtual encoder mode is active.
    /// </summary>
    public void SetDisplayMode(bool isStatic, bool withRefresh)
    {
        if (DisplayIsStatic != isStatic)
        {
            ClearAllDisplays();
            DisplayIsStatic = isStatic;
        }

        foreach (DxxxF ex in Extensions)
        {
            if (isStatic)
            {
                ex.Display.CurrentlyActiveDisplays = ex.Display.StaticDisplays;
            }
            else
            {
                ex.Display.CurrentlyActiveDisplays = ex.Display.Displays;
            }

            if (withRefresh)
            {
                ex.Display.RefreshDisplays(true);
            }
        }
    }

    /// <summary>
    /// Calls itself again through Dispatcher.Invoke, which blocks the HID thread until the UI
    /// thread has handled the report, so every property change happens on the UI thread.
    /// </summary>
    void ActOnMessageReceivedHID(byte[] data)
    {
        if (Application.Current.Dispatcher.Thread != Thread.CurrentThread)
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                ActOnMessageReceivedHID(data);
            });
            return;
        }

        // A report whose first byte is 32, or whose second byte is not 42, is ignored. data[2]
        // selects the report type.
        if (data[0] == 32 || data[1] != 42)
        {
            return;
        }

        bool readIsConnected;

        switch (data[2])
        {
            case 45:
                // The low nibble of data[3] gives the transport state. Byte 4 + x gives extension
                // x: the low nibble is the unit and the high nibble is its display. For example,
                // data[5] = 0x31 marks extension 1 and its display as connected.
                readIsConnected = (data[3] & 0b1111) > 0;

                if (Transport.IsConnected != readIsConnected)
                {
                    Transport.IsConnected = readIsConnected;
                }

                // The loop ends once x reaches Extensions.Length, which is eight after Initialize.
                for (int x = 0; x < 9; x++)
                {
                    if (x >= Extensions.Length)
                    {
                        break;
                    }

                    bool extensionIsConnected = false;

                    if (x == 8)//Transport
                    {
                        extensionIsConnected = (data[3] & 0b110000) > 0;
                    }
                    else
                    {
                        extensionIsConnected = (data[4 + x] & 0b1111) > 0;
                    }

                    if (Extensions[x].IsConnected != extensionIsConnected)
                    {
                        Extensions[x].IsConnected = extensionIsConnected;

                        // Returning here leaves the whole handler, so later extensions and this
                        // extension's display flag are not checked in this report.
                        if (Device.ThisAppIsConnector)
                        {
                            return;
                        }

                        if (extensionIsConnected)
                        {
                            // Sends the extension number one-based, so extension 0 becomes 1.
                            SendCommand([10, 0x71, (byte)(x + 1)]);
                        }
                        else
                        {
                            // On disconnect, all four knob-state arrays are cleared and change
                            // notifications are raised so bound views update.
                            for (int i = 0; i < 8; i++)
                            {
                                Extensions[x].KnobsTopRightsIsOn[i] = false;
                                Extensions[x].KnobsTopLeftsIsOn[i] = false;
                                Extensions[x].KnobsLowerLeftsIsOn[i] = false;
                                Extensions[x].KnobsLowerRightsIsOn[i] = false;

                                Extensions[x].OnPropertyChanged("KnobsTopRightsIsOn");
                                Extensions[x].OnPropertyChanged("KnobsLowerLeftsIsOn");
                                Extensions[x].OnPropertyChanged("KnobsTopLeftsIsOn");
                                Extensions[x].OnPropertyChanged("KnobsLowerRightsIsOn");
                            }
                        }

                        // Clearing the version on any connection change forces it to be learned
                        // again from a later version report.
                        Extensions[x].DeviceVersionAsNo = 0;
                    }

                    bool extensionDisplayIsConnected = false;

                    if (x == 8)//Transport
                    {
                        extensionDisplayIsConnected = (data[3] & 0b11000000) > 0;
                    }
                    else
                    {
                        extensionDisplayIsConnected = (data[4 + x] >> 4) > 0;
                    }

                    if (Extensions[x].Display.IsConnected != extensionDisplayIsConnected)
                    {
                        Extensions[x].Display.IsConnected = extensionDisplayIsConnected;
                        Extensions[x].Display.DeviceVersionAsNo = 0;
                    }
                }
                break;

            case 32:
                try
                {
                    // In a version report, data[5] picks the target: 1 is the transport, 5 is
                    // extension data[4] - 1, and 8 is that extension's display. data[6] is the
                    // version.
                    if (data[3] == 11)
                    {
                        if (data[5] == 1)
                        {
                            Transport.DeviceVersionAsNo = data[6];

                            // Versions 101–107 show a message box after 100 ms, on a task
                            // continuation.
                            if (Transport.DeviceVersionAsNo > 100 &&
                              Transport.DeviceVersionAsNo <= 107)
                            {
                                Task.Delay(100).ContinueWith(t =>
                                  MessageBox.Show("Please use " +
                                    "firmware v1.08 or later, or use an older version of this app.",
                                    "Attention!"));
                            }
                        }
                        else if (data[5] == 5)
                        {
                            Extensions[data[4] - 1].DeviceVersionAsNo = data[6];
                        }
                        else if (data[5] == 8)
                        {
                            Extensions[data[4] - 1].Display.DeviceVersionAsNo = data[6];
                        }
                    }
                }
                catch
                {
                }
                break;
            case 0xfc:
                try
                {
                    // Exceptions from short reports or from subscribers are swallowed.
                    CalibrationMeasured?.Invoke(data[4], data[5], data[6]);
                }
                catch { }
                break;
            case 0xfd:
                try
                {
                    CalibrationRGBReceived?.Invoke(data[4], data[5], data[6]);
                }
                catch { }
                break;
            default:
                break;
        }
    }
    private void D700_DataReceived(byte[] data)
    {
        ActOnMessageReceivedHID(data);
    }
}
