/*
 * Models a D400 control surface. Initialize copies the D400 memory layout into inherited fields,
 * creates the transport section, eight extensions and the preset slots, and then subscribes to
 * DataReceived. Each incoming HID packet is moved to the UI dispatcher thread. There, byte 2
 * selects a connection, display or version report that updates the transport, extension and
 * display objects. The public methods send fixed two-byte requests through the inherited
 * SendCommand.
 */
using System.Threading;
using System.Windows;

namespace ObbeNor
{
    public class D400 : Dxxx
    {
        public D400() { Initialize(); }

        void Initialize()
        {
            // Datenbank
            DataBankSize = DeviceConsts.D400Consts.DataBankSize;
            PresetCount = DeviceConsts.D400Consts.PresetCount;
            FlashBankLowSettingsStart = DeviceConsts.D400Consts.FlashBankLowSettingsStart;
            FlashBankPresetNamesStart = DeviceConsts.D400Consts.FlashBankPresetNamesStart;
            FlashBankSettingsStart = DeviceConsts.D400Consts.FlashBankSettingsStart;

            PresetNameLength = DeviceConsts.D400Consts.PresetNameLength;
            PresetNameLengthStart = DeviceConsts.D400Consts.PresetNameLengthStart;
            FlashBankParts = DeviceConsts.D400Consts.FlashBankParts;
            //------------------
            Transport = new D400T(this);
            // Extension IDs equal their array positions 0–7, which the packet handler relies on
            // when it indexes Extensions.
            Extensions = new D400E[] {
                    new D400E(this, 0),
                    new D400E(this, 1),
                    new D400E(this, 2),
                    new D400E(this, 3),
                    new D400E(this, 4),
                    new D400E(this, 5),
                    new D400E(this, 6),
                    new D400E(this, 7)
                };

            ActiveExtension = Extensions[0];

            // Preset IDs equal their slot index, from 0 to PresetCount-1.
            for (int i = 0; i < PresetCount; i++)
            {
                lsPresets.Add(new PresetElement { ID = i });
            }

            DataReceived += D400_DataReceived;
        }

        void ActOnMessageReceivedHID(byte[] data)
        {
            // Invoke waits while this same method runs again on the UI thread, where this test
            // fails and the packet is processed, so bound properties change only on that thread.
            if (Application.Current.Dispatcher.Thread != Thread.CurrentThread)
            {
                Application.Current.Dispatcher.Invoke(() => { ActOnMessageReceivedHID(data); });
                return;
            }

            // Packets with 0x20 in byte 0 are dropped, and byte 1 must be 0x2A; byte 2 then
            // selects the report.
            if (data[0] == 0x20) return;
            if (data[1] != 0x2A) return;

            switch (data[2])
            {
                case 0x2D:
                    // Byte 3 is the transport and bytes 4–11 are extensions 0–7, so this report
                    // needs at least 12 bytes.
                    bool isConn = data[3] > 0;
                    if (Transport.IsConnected != isConn) Transport.IsConnected = isConn;
                    for (int i = 0; i < 8; i++)
                    {
                        bool extIsConn = data[4 + i] > 0;
                        // Only a change acts. A new connection sends a request with the one-based
                        // extension number (index 2 sends 3), a disconnect clears all 8 entries of
                        // the three knob arrays, and both cases reset serial and version.
                        if (Extensions[i].IsConnected != extIsConn)
                        {
                            Extensions[i].IsConnected = extIsConn;
                            if (extIsConn)
                            {
                                SendCommand(new byte[] { 0xA, 0x71, (byte)(i + 1) }, false);
                            }
                            else
                            {
                                for (int k = 0; k < 8; k++)
                                {
                                    Extensions[i].KnobsTopRightsIsOn[k] = false;
                                    Extensions[i].KnobsTopLeftsIsOn[k] = false;
                                    Extensions[i].KnobsLowerRightsIsOn[k] = false;
                                    Extensions[i].OnPropertyChanged("KnobsTopRightsIsOn");
                                    Extensions[i].OnPropertyChanged("KnobsLowerRightsIsOn");
                                    Extensions[i].OnPropertyChanged("KnobsTopLeftsIsOn");
                                }
                            }
                            Extensions[i].DeviceSerial = "-";
                            Extensions[i].DeviceVersionAsNo = 0;
                        }
                    }
                    return;
                case 0x2E:
                    for (int i = 0; i < 8; i++)
                    {
                        // Bytes 3–10 give the display state of extensions 0–7; a change resets
                        // that display's serial and version.
                        bool exDisplayIsConn = data[3 + i] > 0;
                        if (Extensions[i].Display.IsConnected != exDisplayIsConn)
                        {
                            Extensions[i].Display.IsConnected = exDisplayIsConn;
                            Extensions[i].Display.DeviceSerial = "-";
                            Extensions[i].Display.DeviceVersionAsNo = 0;
                        }
                    }
                    return;
                case 0x20:
                    try
                    {
                        // Byte 5 picks the target, byte 6 is the version, and byte 4 is a
                        // one-based number with displays counted after the extensions: 3 means
                        // Extensions[2], 11 means Extensions[2].Display. Any exception, such as
                        // one from a number out of range, is caught and the packet ignored.
                        if (data[3] == 0x0B)
                        {
                            if (data[5] == 0x01)
                            {
                                Transport.DeviceVersionAsNo = data[6];
                            }
                            else if (data[5] == 0x05)
                            {
                                Extensions[data[4] - 1].DeviceVersionAsNo = data[6];
                            }
                            else if (data[5] == 0x08)
                            {
                                Extensions[data[4] - 1 - 8].Display.DeviceVersionAsNo = data[6];
                            }
                        }
                    }
                    catch { }
                    return;
            }
        }

        void D400_DataReceived(byte[] data)
        {
            ActOnMessageReceivedHID(data);
        }

        public void GetOptsPd1to8Mode() { SendCommand(new byte[] { 0xA, 0xA1 }, false); }

        public void GetEQShiftMode() { SendCommand(new byte[] { 0xA, 0xA3 }, false); }

        public void AllLedsOffWithout1to8JeNachdem() { SendCommand(new byte[] { 0xA, 0xB3 }, false); }
    }
}
