/*
 * Drives one HID-connected control surface. A 500 ms dispatcher timer runs a connection state
 * machine: it sends a handshake, echoes to keep the link alive, and drops the link after several
 * silent ticks. Every incoming packet resets that silence counter and is handled on the UI thread,
 * either as a MIDI message or as a command reply that updates layer, presets, connector mode,
 * extension serial text or connection state. Outgoing commands are framed by SendCommand or
 * SendData and all pass through SendMessageOverHID. Flash banks are read one 24-byte block per
 * request from the DataBanksToRead queue, with a one-second watchdog issuing further requests, and
 * are written as numbered 24-byte blocks.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Threading;

namespace ObbeNor
{
    public abstract class Dxxx : Device
    {
        #region Public Properties

        public DxxxT Transport { get; set; }

        /// <summary>
        /// Packets with extension numbers 1 to 8 address entries 0 to 7, and numbers from 9 up
        /// address the Display of entry number minus 9. RefreshFaderPositions expects at least
        /// eight entries.
        /// </summary>
        public DxxxF[] Extensions { get; set; }

        /// <summary>
        /// Emptied by Connect at every new connection attempt; nothing in this class adds to it.
        /// </summary>
        internal List<ComMessage> HIDSendBuffer = new List<ComMessage>();

        public PresetElement CurrentPreset;
        /// <summary>
        /// Looked up by preset ID with First when the device reports default and active presets, so
        /// it must hold an element for every ID from 0 to PresetCount minus 1. Names read back from
        /// the device are stored by list position.
        /// </summary>
        public ObservableCollection<PresetElement> lsPresets = new ObservableCollection<PresetElement>();
        public List<OLEDDisplay> StaticTextSaved;
        public ObservableCollection<OLEDDisplay> StaticDisplaysList = new ObservableCollection<OLEDDisplay>();

        /// <summary>
        /// Starts at layer 1 and is updated from the options reply; in the connector app, MIDI
        /// input is allowed only while this is 1.
        /// </summary>
        public int CurrentLayerNo = 1;
        /// <summary>
        /// Byte count of one flash bank. It sets the element count of each queued DataBank, bounds
        /// the parsing of incoming blocks and sizes the preset name buffer. WriteRawData sends only
        /// buffers of 0x400 or 0x800 bytes.
        /// </summary>
        public int DataBankSize;

        /// <summary>
        /// Stride between consecutive names in the names bank; PresetNameLengthStart is the offset
        /// of the first name. Reading copies 60 bytes per name at these positions.
        /// </summary>
        public int PresetNameLength;
        public int PresetNameLengthStart;
        /// <summary>
        /// Upper bound for default and active preset numbers from the device; a value at or above
        /// it is replaced by 0.
        /// </summary>
        public byte PresetCount;

        public byte FlashBankLowSettingsStart;
        /// <summary>
        /// Bank ID of the preset names. It is read on connect and after a connector save notice,
        /// and is parsed into lsPresets once complete.
        /// </summary>
        public byte FlashBankPresetNamesStart;
        public byte FlashBankSettingsStart;

        public byte FlashBankParts;

        public bool HIDAppOutputDisabled = false;
        public bool MidiDeviceInputOutputDisabled = false;
        /// <summary>
        /// Both MIDI app flags start set, so no MIDI is sent or raised until the message handler
        /// clears them; in this class only the options reply (0x21) and mode notice (0x22 0x42)
        /// change them.
        /// </summary>
        public bool MidiAppInputDisabled = true;
        public bool MidiAppOutputDisabled = true;

        public bool TestModeEnabled = false;
        
        private DxxxF _ActiveExtension;
        #endregion

        #region Events

        #region ActiveLayerChangedHandler

        public delegate void ActiveLayerChangedHandler(byte NewLayerNo);
        public event ActiveLayerChangedHandler ActiveLayerChanged;

        protected virtual void OnActiveLayerChanged(byte NewLayerNo)
        {
            if (ActiveLayerChanged != null)
                ActiveLayerChanged(NewLayerNo);
        }

        #endregion

        #region DefaultPresetChangedHandler

        public delegate void DefaultPresetChangedHandler(PresetElement NewPreset);
        public event DefaultPresetChangedHandler DefaultPresetChanged;

        protected virtual void OnDefaultPresetChanged(PresetElement NewPreset)
        {
            if (DefaultPresetChanged != null)
                DefaultPresetChanged(NewPreset);
        }

        #endregion

        #region ActivePresetChangedHandler

        public delegate void ActivePresetChangedHandler(PresetElement NewPreset);
        public event ActivePresetChangedHandler ActivePresetChanged;

        protected virtual void OnActivePresetChanged(PresetElement NewPreset)
        {
            if (ActivePresetChanged != null)
                ActivePresetChanged(NewPreset);
        }

        #endregion

        #region PresetNameChangedHandler

        public delegate void PresetNameChangedHandler();
        public event PresetNameChangedHandler PresetNameChanged;

        protected virtual void OnPresetNameChanged()
        {
            if (PresetNameChanged != null)
                PresetNameChanged();
        }

        #endregion

        #region CurrentPresetDefaultsChangedHandler

        public delegate void CurrentPresetOptionsChangedHandler(byte mode);
        public event CurrentPresetOptionsChangedHandler CurrentPresetOptionsChanged;

        protected virtual void OnCurrentPresetOptionsChanged(byte mode)
        {
            if (CurrentPresetOptionsChanged != null)
                CurrentPresetOptionsChanged(mode);
        }

        #endregion

        #region SpecialBankReadEventHandler

        public delegate void SpecialBankReadEventHandler(byte dataBank, byte[] rawData, bool error);
        /// <summary>
        /// Raised for banks queued by ReadBank: with the assembled bytes when every block arrived,
        /// or with null data and error true when a block ran out of retries.
        /// </summary>
        public event SpecialBankReadEventHandler SpecialBankRead;

        protected virtual void OnSpecialBankRead(byte dataBank, byte[] rawData, bool error)
        {
            if (SpecialBankRead != null)
                SpecialBankRead(dataBank, rawData, error);
        }

        #endregion

        #region ConnectedInUpdateModeEventHandler

        public delegate void ConnectedInUpdateModeEventHandler();
        public event ConnectedInUpdateModeEventHandler ConnectedInUpdateMode;
        protected virtual void OnConnectedInUpdateMode()
        {
            if (ConnectedInUpdateMode != null)
                ConnectedInUpdateMode();
        }
        #endregion

        #region HIDMessageReceivedHandler

        public delegate void HIDMessageReceivedHandler(ComMessage Message);
        public event HIDMessageReceivedHandler HIDMessageReceived;

        protected virtual void OnHIDMessageReceived(ComMessage Message)
        {
            if (HIDMessageReceived != null)
                HIDMessageReceived(Message);
        }

        #endregion

        #region MidiMessageReceivedHandler

        public delegate void MidiMessageReceivedHandler(MidiMessage Message);
        public event MidiMessageReceivedHandler MidiMessageReceived;

        protected virtual void OnMidiMessageReceived(MidiMessage Message)
        {
            if (MidiMessageReceived != null)
                MidiMessageReceived(Message);
        }

        #endregion

        #region MessageSent

        public delegate void MessageSentEventHandler(ComMessage Message);
        public event MessageSentEventHandler MessageSent;

        protected virtual void OnMessageSent(ComMessage Message)
        {
            if (MessageSent != null)
                MessageSent(Message);
        }

        #endregion

        #region BankRead

        public delegate void BankReadEventHandler(byte dataBank, byte[] rawData, bool error);
        /// <summary>
        /// Raised only for banks queued by ReadBankPreset, once all their blocks arrived; a failed
        /// preset bank is dropped without this event.
        /// </summary>
        public event BankReadEventHandler BankRead;

        protected virtual void OnBankRead(byte dataBank, byte[] rawData, bool error)
        {
            if (BankRead != null)
                BankRead(dataBank, rawData, error);
        }

        #endregion

        #region ConnectionStateChangedHandler

        public delegate void ConnectionStateChangedHandler(ConnectionState e);
        /// <summary>
        /// Raised from the connectionState setter, synchronously on the application dispatcher, and
        /// only when the state actually changes.
        /// </summary>
        public event ConnectionStateChangedHandler ConnectionStateChanged;

        #endregion
        #region ConnectedSlaveChangedHandler
        public delegate void ConnectedSlaveChangedHandler(DxxxX slave);

        public event ConnectedSlaveChangedHandler ConnectedSlaveChanged;

        public virtual void OnConnectedSlaveChanged(DxxxX slave)
        {
            if (ConnectedSlaveChanged != null)
                ConnectedSlaveChanged(slave);
        }
        #endregion
        #endregion

        #region Private Properties

        /// <summary>
        /// Drives ConnectionStateRefresh every 500 ms once Activate starts it; Disconnect stops it.
        /// </summary>
        internal System.Windows.Threading.DispatcherTimer connectionStateTimer = new DispatcherTimer(DispatcherPriority.Normal);
        /// <summary>
        /// Bank read watchdog. It is restarted on each request and each incomplete bank, and
        /// stopped when a block arrives. If a full second passes with no block, its tick calls
        /// DoWorkDataBankRead again.
        /// </summary>
        internal System.Windows.Threading.DispatcherTimer dtBankReadErrorDetection = new DispatcherTimer(DispatcherPriority.Background);
        internal System.Windows.Threading.DispatcherTimer dtProcessIncomingMessages = new DispatcherTimer();
        /// <summary>
        /// Queue of banks being read. DoWorkDataBankRead requests the next missing block of the
        /// first bank that needs one, and a bank leaves the queue when complete or failed.
        /// </summary>
        public List<DataBank> DataBanksToRead = new List<DataBank>();

        public bool IsInConnectorMode;
        public bool DisplayIsStatic;

        /// <summary>
        /// Timer ticks left without incoming data before the state machine gives up. Any received
        /// packet sets it back to 6, and Connect sets 5.
        /// </summary>
        public int disconnectCount = 6;
        private ConnectionState _connectionState = ConnectionState.PotentiallyConnected;
        /// <summary>
        /// Counts Connected ticks so that every seventh tick the connected slaves are requested
        /// again.
        /// </summary>
        internal int everyFewTimesCnt;
        public bool ThisIsT;
        public bool ThisIsRack = false;

        #endregion

        #region Constructors

        public Dxxx()
            : base()
        {
            Initialize();
        }

        private void Initialize()
        {
            // Wires removal, incoming data and both timers. The timers only run once started, by
            // Activate or by a bank read.
            Removed += new RemovedEventHandler(Dxxx_Removed);
            connectionStateTimer.Interval = TimeSpan.FromMilliseconds(500);
            connectionStateTimer.Tick += new EventHandler(connectionStateTimer_Tick);
            dtBankReadErrorDetection.Interval = TimeSpan.FromMilliseconds(1000);
            dtBankReadErrorDetection.Tick += new EventHandler(dtBankReadErrorDetection_Tick);
            DataReceived += new DataReceivedEventHandler(Dxxx_DataReceived);
        }

        #endregion

        #region Event Handlers

        private void Dxxx_Removed(Device sender)
        {
            // Removal forces ConnectionLost, which marks transport and extensions as disconnected.
            // The connection timer keeps running, so its next tick calls Connect to try again.
            connectionState = ConnectionState.ConnectionLost;
            IsInUpdateMode = false;
            CurrentPreset = null;
        }

        private void connectionStateTimer_Tick(object sender, EventArgs e)
        {
            ConnectionStateRefresh();
        }

        private void Dxxx_DataReceived(byte[] data)
        {
            // Any packet at all counts as a sign of life, before it is parsed.
            StillConnected();
            ActOnMessageReceivedHID(data);
        }

        private void dtBankReadErrorDetection_Tick(object sender, EventArgs e)
        {
            // Stopped first so it does not tick again until DoWorkDataBankRead restarts it. That
            // call sends the next request, which moves past a block that got no reply; such blocks
            // are fetched later through the first-unread fallback.
            dtBankReadErrorDetection.Stop();
            DoWorkDataBankRead();
        }

        private void ActOnMessageReceivedHID(byte[] data)
        {
            // Make sure we are on the UI thread
            if (Application.Current.Dispatcher.Thread != System.Threading.Thread.CurrentThread)
            {
                // Invoke is synchronous, so the receiving thread waits until the packet has been
                // handled on the UI thread, where this method runs again.
                Application.Current.Dispatcher.Invoke((Action)(delegate
                {
                    ActOnMessageReceivedHID(data);
                }));
                return;
            }

            // A first byte of 0x04 marks a 5-byte MIDI packet. Byte 1 is the cable, and byte 2
            // carries type and channel together, as ComMessage.MidiMsg packs them.
            if (data[0] == 0x04)
            {
                MidiMessage message = new MidiMessage();
                message.Channel = Funcs.GetLSB(data[2]);
                message.Cable = data[1];
                message.Type = (MidiMessageType)Funcs.GetMSB(data[2]);
                message.Data1 = data[3];
                message.Data2 = data[4];
                message.IsIncoming = true;

                ComMessage midiMessage = new ComMessage();
                midiMessage.MidiMsg = message;
                midiMessage.IsIncoming = true;
                // The monitor event fires even while MIDI input is disabled; only
                // MidiMessageReceived is suppressed.
                OnHIDMessageReceived(midiMessage);

                if (MidiAppInputDisabled)
                    return;

                OnMidiMessageReceived(message);
            }
            else
            {
                // For other packets the first byte is taken as the count of bytes to keep, so a
                // packet starting 0x08 yields an 8-byte message. A count larger than the packet
                // throws here.
                byte[] messageData = new byte[data[0]];
                for (int i = 0; i < messageData.Length; i++)
                    messageData[i] = data[i];

                ComMessage newMessage = new ComMessage();
                newMessage.Data = messageData;
                newMessage.IsIncoming = true;
                OnHIDMessageReceived(newMessage);
            }

            // Raw data of a bank
            if (data[0] == 0x20)
            {
                // Byte 2 gives the reply type and byte 3 the bank ID. 0xE3 is a preset-bank block
                // when this app is not the connector, 0xE5 the same for the connector app, and
                // 0xE4 a raw-bank block. Each stored block immediately triggers the request for
                // the next one.
                if ((data[2] == 0xE3) && !Device.ThisAppIsConnector)
                {
                    ExtractAndParseRawData(data, data[3], true);
                    DoWorkDataBankRead();
                }
                else if ((data[2] == 0xE5) && Device.ThisAppIsConnector)
                {
                    ExtractAndParseRawData(data, data[3], true);
                    DoWorkDataBankRead();
                }
                else if ((data[2] == 0xE4) && !Device.ThisAppIsConnector)
                {
                    ExtractAndParseRawData(data, data[3], false);
                    DoWorkDataBankRead();
                }
                // Bank blocks never reach the command switch below, and a 0x20 packet with another
                // reply type is dropped after the monitor event.
                return;
            }

            // Commands need 0x2A in byte 1. A packet with 0x2B there makes the host resend the
            // configurator handshake, and any other value is dropped.
            if (data[1] != 0x2A)
            {
                if (data[1] == 0x2B)
                    EnableConfiguratorMode();
                return;
            }

            switch (data[2])
            {
                case 0x21:
                    // Only the options reply to the 0x21 0x01 request sent by RefreshGlobalOptions
                    // is handled, and not while the device is in update mode.
                    if (data[3] != 0x01)
                        return;

                    if (IsInUpdateMode)
                        return;

                    // Byte 6 packs the layer number and the default-changed flag. A layer change
                    // is raised only when it differs from the stored layer.
                    byte layerNo = Funcs.GetMSB(data[6]);
                    if (CurrentLayerNo != layerNo)
                    {
                        CurrentLayerNo = layerNo;
                        OnActiveLayerChanged(layerNo);
                    }

                    byte defaultChanged = Funcs.GetLSB(data[6]);
                    // Byte 7 equal to 0x03 means connector mode. In the connector app, MIDI output
                    // is opened only in connector mode and input only on layer 1. In any other
                    // app, input is opened unconditionally and output is left as it was.
                    IsInConnectorMode = (data[7] == 0x03);

                    if (Device.ThisAppIsConnector)
                    {
                        MidiAppOutputDisabled = !IsInConnectorMode;
                        MidiAppInputDisabled = !(CurrentLayerNo == 1);
                    }
                    else
                        MidiAppInputDisabled = false;

                    int defaultPresetNo = data[4];
                    // Out-of-range preset numbers fall back to preset 0; with PresetCount 15, a
                    // reported 20 becomes 0.
                    if ((defaultPresetNo >= PresetCount) || (defaultPresetNo < 0))
                        defaultPresetNo = 0;

                    // Exactly one preset ends up flagged as default. First throws if lsPresets has
                    // no element with that ID.
                    foreach (PresetElement preset in lsPresets)
                        preset.IsDefault = false;

                    lsPresets.First(x => x.ID == defaultPresetNo).IsDefault = true;

                    // The event carries CurrentPreset as it stands before the active preset is
                    // updated below.
                    if ((CurrentPreset != null) && (defaultChanged == 1))
                        OnDefaultPresetChanged(CurrentPreset);

                    int activePresetNo = data[5];
                    if ((activePresetNo >= PresetCount) || (activePresetNo < 0))
                        activePresetNo = 0;

                    // The connector app always follows the default preset instead of the reported
                    // active one.
                    if (Device.ThisAppIsConnector)
                        activePresetNo = defaultPresetNo;

                    // PresetChanged does nothing when that preset is already current.
                    PresetChanged(activePresetNo);
                    break;
                case 0x22:
                    // 0x41 is the save notice that SavePresetNamesToDevice sends; the connector
                    // app answers by reading the names bank again.
                    if ((data[3] == 0x41) && Device.ThisAppIsConnector)
                    {
                        ReadBankPreset(FlashBankPresetNamesStart);
                        return;
                    }

                    // Only the connector app reacts to the 0x42 mode notice sent by
                    // NotifyConnectorAboutPossibleModeChange. It opens MIDI in both directions
                    // only in connector mode on layer 1.
                    if ((data[3] != 0x42) || !Device.ThisAppIsConnector)
                        return;

                    IsInConnectorMode = (data[4] == 0x03);
                    MidiAppOutputDisabled = !IsInConnectorMode || !(CurrentLayerNo == 1);
                    MidiAppInputDisabled = MidiAppOutputDisabled;
                    OnCurrentPresetOptionsChanged(data[4]);
                    break;
                case 0x2B:
                    // Reply to the configurator handshake sent by Connect. It completes the
                    // connection only while waiting for the device and not in update mode, so
                    // repeated replies after connecting are ignored.
                    if (IsInUpdateMode)
                        return;

                    if (connectionState != ConnectionState.WaitingForDevice)
                        return;

                    connectionState = ConnectionState.Connected;
                    NewlyConnected();
                    break;
                case 0x2C:
                    // Update-mode handshake, accepted only while waiting. The connector app
                    // records update mode but stays WaitingForDevice, so the timer later falls
                    // back to PotentiallyConnected and tries again.
                    if ((data[3] != 0x2D) || (data[4] != 0x2E) || (connectionState != ConnectionState.WaitingForDevice))
                        return;

                    IsInUpdateMode = true;
                    if (Device.ThisAppIsConnector)
                        return;

                    connectionState = ConnectionState.Connected;
                    NewlyConnectedInFirmwareUpdateMode();
                    break;
                case 0xBE:
                    try
                    {
                        // Byte 3 selects the target: 0 is ignored, 1 to 8 address Extensions[0] to
                        // Extensions[7], and 9 upward address the Display of Extensions[n minus
                        // 9], so 10 reaches Extensions[1].Display. Funcs.GetLSB of byte 4 and the
                        // character in byte 5 go to SerialElementReceived. Exceptions from the
                        // lookup or the call are swallowed.
                        if (data[3] != 0)
                        {
                            if (data[3] - 1 < 8)
                                Extensions[data[3] - 1].SerialElementReceived(Funcs.GetLSB(data[4]), (char)data[5]);
                            else
                                Extensions[data[3] - 1 - 8].Display.SerialElementReceived(Funcs.GetLSB(data[4]), (char)data[5]);
                        }
                    }
                    catch
                    {
                        ;
                    }
                    break;
            }
        }

        #endregion

        #region Public Methods

        public void PresetChanged(int toID)
        {
            // The early return keeps the event from firing for the preset already current. First
            // throws if no preset has toID.
            if ((CurrentPreset != null) && (CurrentPreset.ID == toID))
                return;

            CurrentPreset = lsPresets.First(x => x.ID == toID);
            OnActivePresetChanged(CurrentPreset);
        }

        public void SendChangePresetCommand(int toID)
        {
            // The connector app uses subcommand 0x04 and other apps 0x03; the ID is truncated to
            // one byte.
            if (Device.ThisAppIsConnector)
            {
                SendCommand(new byte[] { 0x20, 0x04, (byte)toID });
                return;
            }

            SendCommand(new byte[] { 0x20, 0x03, (byte)toID });
        }

        public void SendChangeLayerCommand(int toLayerNo)
        {
            SendCommand(new byte[] { 0x20, 0xC4, (byte)toLayerNo });
        }

        public void SendMessageOverHID(ComMessage comMsg)
        {
            bool error = false;

            try
            {
                // With no device, or one not attached, this returns silently. A throwing send is
                // swallowed, so MessageSent fires only after a send that completed.
                if ((usbDev == null) || !IsAttached)
                    return;

                usbDev.SendData(comMsg.Data);
            }
            catch
            {
                error = true;
            }

            if (!error)
            {
                // MessageSent is raised synchronously on the UI dispatcher, so callers on other
                // threads wait for its handlers.
                Application.Current.Dispatcher.Invoke((Action)(delegate
                {
                    OnMessageSent(comMsg);
                }));
            }
        }

        public byte GetCurrentHUIBank()
        {
            // Reads CurrentPreset.ID, so a current preset must be set. IDs 0–3 map to bank 18, 4–7
            // to 19, 8–11 to 20, 12–14 to 21, and anything else to 18.
            switch (CurrentPreset.ID)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                    return 18;
                case 4:
                case 5:
                case 6:
                case 7:
                    return 19;
                case 8:
                case 9:
                case 10:
                case 11:
                    return 20;
                case 12:
                case 13:
                case 14:
                    return 21;
                default:
                    return 18;
            }
        }

        public int GetCurrentHUIDataOffset()
        {
            // Together with GetCurrentHUIBank this locates a preset's 256-byte slot; for example,
            // preset 9 lies in bank 20 at offset 256. IDs outside the table give offset 0.
            switch (CurrentPreset.ID)
            {
                case 0:
                case 4:
                case 8:
                case 12:
                    return 0;
                case 1:
                case 5:
                case 9:
                case 13:
                    return 256;
                case 2:
                case 7:
                case 11:
                case 14:
                    return 512;
                case 3:
                case 6:
                case 10:
                    return 768;
                default:
                    return 0;
            }
        }

        public byte[] ExtractCurrentHUIDataRaw(byte[] rawData)
        {
            byte[] HUIData = new byte[256];
            int HUIDataOffset = GetCurrentHUIDataOffset();
            // rawData must hold at least offset plus 256 bytes (1024 bytes for offset 768), or
            // Array.Copy throws.
            Array.Copy(rawData, HUIDataOffset, HUIData, 0, 0x100);

            return HUIData;
        }

        public void PresetReloadOnTheFly(byte presetNo, bool withReset = false)
        {
            // Flag byte 0x01 asks for a reset with the reload, 0x00 asks for none.
            SendCommand(new byte[] { 0x22, 0x11, presetNo, (byte)(withReset ? 0x01 : 0x00) });
        }

        public void SendCommand(byte[] data, bool isLong = false)
        {
            byte[] newData = new byte[data.Length + 2];

            // The frame is a header byte (0x10 for long, 0x08 for short commands), then 0x2A, then
            // the payload. Echo's single zero byte gives {0x08, 0x2A, 0x00}.
            if (isLong)
                newData[0] = 0x10;
            else
                newData[0] = 0x08;

            newData[1] = 0x2A;

            for (int i = 0; i < data.Length; i++)
                newData[i + 2] = data[i];

            ComMessage newMessage = new ComMessage();
            newMessage.Data = newData;

            SendMessageOverHID(newMessage);
        }

        public override void SendMessage(MidiMessageType msgType, int val1, int val2, int channel = 0, int cable = 0)
        {
            // Dropped entirely while MidiAppOutputDisabled is set; it starts set.
            if (MidiAppOutputDisabled)
                return;

            if (msgType == MidiMessageType.PitchBend)
            {
                // Pitch bend takes a 14-bit value in val1 and splits it into two 7-bit bytes: 8192
                // becomes val1 0 and val2 64.
                val2 = val1 >> 7;
                val1 = val1 & 0x7F;
            }

            ComMessage midiMessage = new ComMessage();

            MidiMessage message = new MidiMessage();
            message.Channel = channel;
            message.Data1 = val1;
            message.Data2 = val2;
            message.Type = msgType;
            message.IsIncoming = false;
            message.Cable = cable;

            // Setting MidiMsg also fills Data with the 5-byte packet that is actually sent.
            midiMessage.MidiMsg = message;

            SendMessageOverHID(midiMessage);
        }

        public void SendData(byte[] data)
        {
            // Fixed 33-byte frame: 0x20, 0x2A and up to 31 payload bytes, with the rest left zero.
            // A longer payload throws.
            byte[] newData = new byte[33];

            newData[0] = 0x20;
            newData[1] = 0x2A;

            for (int i = 0; i < data.Length; i++)
                newData[i + 2] = data[i];

            ComMessage newMessage = new ComMessage();
            newMessage.Data = newData;

            SendMessageOverHID(newMessage);
        }

        public void ResetPreviewOptions()
        {
            // Without a current preset nothing is sent.
            if (CurrentPreset == null)
                return;
            
            ResetPreviewOptions((byte)CurrentPreset.ID);
        }

        public void ResetPreviewOptions(byte presetNo)
        {
            SendCommand(new byte[] { 0x22, 0x12, presetNo});
        }

        public void SendMessageOverHID(byte[] data)
        {
            ComMessage newMessage = new ComMessage();
            newMessage.Data = data;

            SendMessageOverHID(newMessage);
        }

        public void RefreshAllDisplays()
        {
            SendCommand(new byte[] { 0x22, 0x13 });
        }

        public void AllLedsOff()
        {
            // The third byte differs between the connector app (0x02) and other apps (0x03).
            SendCommand(new byte[] { 0x0A, 0xB2, (byte)(ThisAppIsConnector ? 0x02 : 0x03) });
        }

        public void ResetLayersOnDevice()
        {
            // Subcommand 0x01 covers all layers, 0x02 the current one, and 0x03 a layer given in
            // the following byte.
            SendCommand(new byte[] { 0x0A, 0xB0, (byte)0x01 });
        }

        /// <summary>
        /// Erases all data currently on current layer; does not initialize
        /// </summary>
        public void ResetCurrentLayerOnDevice()
        {
            SendCommand(new byte[] { 0x0A, 0xB0, (byte)0x02 });
        }

        /// <summary>
        /// Erases all data currently on the given layer; does not initialize
        /// </summary>
        public void ResetSpecificLayerOnDevice(byte layerNo)
        {
            SendCommand(new byte[] { 0x0A, 0xB0, (byte)0x03, (byte)layerNo });
        }

        public void ClearAllDisplays()
        {
            SendCommand(new byte[] { 0x0A, 0xB1 });
        }

        public void NotifyConnectorAboutPossibleModeChange()
        {
            SendCommand(new byte[] { 0x22, 0x42 });
        }

        public virtual void ResetDevice()
        {
            AllLedsOff();
        }

        public void EnableConfiguratorMode()
        {
            // Handshake packet. Connect sends it, and the device's 0x2B command reply completes
            // the connection; a packet with 0x2B in byte 1 makes the handler send it again.
            SendCommand(new byte[] { 0x2B, 0x29, 0x2C, 0x28 });
        }

        public void GetFirmwareVersion()
        {
            SendCommand(new byte[] { 0x20, 0x0A });
        }

        public void GetExtensionSerialNumbers(byte SlaveNo)
        {
            SendCommand(new byte[] { 0x3B, 0x03, SlaveNo });
        }

        public void GetPICVersions()
        {
            SendCommand(new byte[] { 0x20, 0x0B, 0x01 });
        }

        public void GetPICVersionUSBPic()
        {
            SendCommand(new byte[] { 0x20, 0x0B, 0x02 });
        }

        public void GetPICVersionExtensionMain(byte slaveNo)
        {
            SendCommand(new byte[] { 0x20, 0x0B, 0x03, slaveNo });
        }

        public void GetPICVersionsOfSpecificSlave(byte slaveNo)
        {
            SendCommand(new byte[] { 0x20, 0x0B, 0x04, slaveNo });
        }

        public void GetFirmwareOK()
        {
            SendCommand(new byte[] { 0x20, 0x09 });
        }

        public void Echo()
        {
            // Sends a single zero payload byte. Any reply resets disconnectCount, which is what
            // keeps a Connected state alive.
            SendCommand(new byte[1]);
        }

        internal void RefreshConnectedSlaves()
        {
            SendCommand(new byte[] { 0x2D });
        }

        #endregion

        #region Transport
        public void AllTransportLedRingsLedsOnIgnoreOptions()
        {
            // Puts 0x80 in the byte where SingleTransportLedRingLedOnIgnoreOptions puts a LED
            // number.
            SendCommand(new byte[] { 0x0A, 0xB4, 0x80 });
        }

        public void SingleTransportLedRingLedOnIgnoreOptions(byte ledNo)
        {
            SendCommand(new byte[] { 0x0A, 0xB4, ledNo });
        }

        public void AllTransportTactLedsOnIgnoreOptions()
        {
            SendCommand(new byte[] { 0x0A, 0xB5});
        }
        #endregion

        #region Raw Data Functions

        public void ReadBank(byte startAddressMSB)
        {
            // A bank whose ID is already queued is ignored, whether it was queued as raw or as
            // preset data. So a raw read and a preset read of the same ID cannot run together.
            if (DataBanksToRead.Any(x => x.ID == startAddressMSB))
                return;

            // The false argument marks the bank as raw data, so completion raises SpecialBankRead.
            // Reading starts at once.
            DataBanksToRead.Add(new DataBank(startAddressMSB, DataBankSize, false));

            DoWorkDataBankRead();
        }

        public void ReadBankPreset(byte dB)
        {
            if (DataBanksToRead.Any(x => x.ID == dB))
                return;

            // Preset-type banks are requested with 0x22 0x22 (0x22 0x23 in the connector app), and
            // their completion raises BankRead.
            DataBanksToRead.Add(new DataBank(dB, DataBankSize, true));

            DoWorkDataBankRead();
        }

        public void DoWorkDataBankRead()
        {
            foreach (DataBank bank in DataBanksToRead)
            {
                DataBankElement nextToRead = null;
                // Normally continues with the block after the last one requested: if block 2
                // (elements 48–71) was last requested, element 72 starts block 3. When that
                // element is past the end or already read, the first unread element is used
                // instead.
                if(bank.LastElementRead + 24 < bank.Size)
                    nextToRead = bank.Data[bank.LastElementRead + 24];

                if ((nextToRead == null) || (nextToRead.Read))
                    nextToRead = bank.Data.FirstOrDefault(x => x.Read == false);

                if (nextToRead != null)
                {
                    // Restarted so that a lost reply leads to another call after one second.
                    dtBankReadErrorDetection.Start();
                    // Requesting the same block that was asked for less than 700 ms ago is
                    // skipped; the watchdog tick comes back to it.
                    if ((bank.LastElementRead == nextToRead.Index) && (bank.LastExecutedRead > DateTime.Now - TimeSpan.FromMilliseconds(700)))
                        break;

                    // Every request counts, the first included, so a block is requested at most
                    // five times. The sixth attempt marks the whole bank failed, and the loop
                    // moves on to the next bank.
                    nextToRead.RetryCount++;
                    if (nextToRead.RetryCount > 5)
                    {
                        bank.ReadingFailed = true;
                        continue;
                    }
                    bank.LastExecutedRead = DateTime.Now;
                    bank.LastElementRead = nextToRead.Index;
                    // The block number sent is the element index divided by 24. Preset banks use
                    // 0x22 0x22 (0x23 in the connector app), raw banks use 0x22 0x3A.
                    if (bank.IsPresetNotRawData)
                    {
                        // bankID, block index
                        SendCommand(new byte[4] { 0x22, (byte)(Device.ThisAppIsConnector ? 0x23 : 0x22), bank.ID, (byte)(nextToRead.Index / 24), }
                        );
                    }
                    else
                    {
                        // bankID, block index
                        SendCommand(new byte[4] { 0x22, 0x3A, bank.ID, (byte)(nextToRead.Index/24), }
                        );
                    }
                    // Only one request goes out per call, for the first bank that still needs one.
                    break;
                }
            }

            // Clearing
            DataBank failedBank = DataBanksToRead.FirstOrDefault(x => x.ReadingFailed);
            // Only one failed bank is removed per call. A failed raw bank reports SpecialBankRead
            // with null data and error set; a failed preset bank disappears silently.
            if (failedBank != null)
            {
                if (!failedBank.IsPresetNotRawData)
                    OnSpecialBankRead(failedBank.ID, null, true);
                
                DataBanksToRead.Remove(failedBank);
            }
        }

        public void WriteRawDataToDevicePreset(byte dataBank, byte[] rawData)
        {
            // This path deletes the bank on the device before writing; WriteRawDataToDevice writes
            // without deleting.
            TriggerDataDelete(dataBank);
            WriteRawData(dataBank, rawData);
        }

        public void WriteRawDataToDevice(byte dataBank, byte[] rawData)
        {
            WriteRawData(dataBank, rawData);
        }

        public void WriteRawData(byte dataBank, byte[] rawData)
        {
            // A 0x800-byte bank goes out as 86 blocks of 24 bytes, and the last holds only 8,
            // since 85 × 24 + 8 = 2048. Each block is [0x2A, bank, block number, data bytes]
            // inside a SendData frame. Buffers of any length other than 0x800 or 0x400 send
            // nothing.
            if (rawData.Length == 0x800)
            {
                for (int i = 0; i < 86; i++)
                {
                    byte[] newData = new byte[30];
                    newData[0] = 0x2A;
                    newData[1] = dataBank;
                    newData[2] = (byte)(i);

                    for (int j = 0; j < 24; j++)
                    {
                        try
                        {
                            if ((i == 85) && (j == 8))
                                break;

                            newData[j + 3] = rawData[i * 24 + j];
                        }
                        catch
                        {
                            break;
                        }
                    }
                    SendData(newData);
                }
            }
            else if (rawData.Length == 0x400)
            {
                // A 0x400-byte bank takes 43 blocks, and the last stops after 16 bytes, since 42 ×
                // 24 + 16 = 1024.
                for (int i = 0; i < 43; i++)
                {
                    byte[] newData = new byte[30];
                    newData[0] = 0x2A;
                    newData[1] = dataBank;
                    newData[2] = (byte)(i);

                    for (int j = 0; j < 24; j++)
                    {
                        try
                        {
                            if ((i == 42) && (j == 16))
                                break;

                            newData[j + 3] = rawData[i * 24 + j];
                        }
                        catch
                        {
                            break;
                        }
                    }
                    SendData(newData);
                }
            }
        }

        public void SavePresetNamesToDevice()
        {
            // first, delete data
            TriggerDataDelete(FlashBankPresetNamesStart);

            // prepare data
            byte[] newRawData = new byte[DataBankSize];
            // Each preset's encoded name goes at ID × PresetNameLength + PresetNameLengthStart;
            // with a stride of 64 and a start of 4, preset 2 would begin at byte 132. A name that
            // runs past the buffer stops copying for that preset only.
            foreach (PresetElement preset in lsPresets)
            {
                try
                {
                    for (int i = 0; i < preset.EncodedName.Length; i++)
                    {
                        newRawData[(preset.ID * PresetNameLength) + i + PresetNameLengthStart] = preset.EncodedName[i];
                    }
                }
                catch
                {
                    ;
                }
            }

            // Save it
            WriteRawDataToDevicePreset(FlashBankPresetNamesStart, newRawData);

            // Save changes
            SendCommand(new byte[] { 0x22, 0x41 });
        }

        internal void ExtractAndParseRawData(byte[] data, byte bankID, bool IsPresetNotRawData = true)
        {
            // We are busy reading so need to keep Timer timing out
            dtBankReadErrorDetection.Stop();

            // A block is accepted only for a queued bank with the same ID and type; any other
            // block is dropped.
            DataBank bank = DataBanksToRead.FirstOrDefault(x => (x.ID == bankID) && (x.IsPresetNotRawData == IsPresetNotRawData));

            if (bank == null)
                return;

            try
            {
                // Byte 4 is the block number and the data starts at byte 7, so block 2 fills
                // elements 48–71 from bytes 7–30. Elements at or past DataBankSize are skipped, so
                // a final partial block fills only what remains.
                int index = data[4];

                for (int i = 0; i < 24; i++)
                {
                    if (((i + (index * 24)) >= DataBankSize))
                        break;

                    bank.Data[i + index * 24].Data = data[i + 7];
                    bank.Data[i + index * 24].Read = true;
                }
            }
            catch
            {
                ;
            }

            #region Check if all data is read
            try
            {
                // Any unread element keeps the bank queued and the watchdog running.
                if (bank.Data.FirstOrDefault(x => x.Read == false) != null)
                {
                    dtBankReadErrorDetection.Start();
                    return;
                }

                #region Is a presetname ?
                // Is this a presetname bank ?
                if (IsPresetNotRawData)
                {
                    // yes
                    OnBankRead(bankID, bank.GetData(), false);
                    // Only the names bank is parsed into lsPresets; other preset-type banks are
                    // reported only through BankRead.
                    if(bankID == FlashBankPresetNamesStart)
                        RawDataToPresetNames(bank.GetData());
                }
                else
                {
                    // no
                    OnSpecialBankRead(bankID, bank.GetData(), false);
                }
                #endregion

                DataBanksToRead.Remove(bank);
            }
            catch
            {
                ;
            }
            #endregion

            // did we finish banks to read?
            if (DataBanksToRead.Any())
                dtBankReadErrorDetection.Start();
        }

        /// <summary>
        /// Adds PresetNames back into Preset Array
        /// </summary>
        /// <param name="rawData"></param>
        private void RawDataToPresetNames(byte[] rawData)
        {
            try
            {
                // Copies 60 bytes per name for PresetCount presets, addressing lsPresets by list
                // position, with the same stride and start as SavePresetNamesToDevice. Any error
                // stops the remaining names.
                for (int i = 0; i < PresetCount; i++)
                {
                    for (int j = 0; j < 60; j++)
                    {
                        lsPresets[i].EncodedName[j] = rawData[j + (i * PresetNameLength) + PresetNameLengthStart];
                    }
                    lsPresets[i].EncodedNameChanged();
                }
            }
            catch
            {
                ;
            }
        }

        #endregion

        #region Private Methods

        public void ConnectionStateRefresh()
        {
            // The timer is stopped while the state is handled and started again at the end, so the
            // next tick comes a full interval after this one finishes.
            connectionStateTimer.Stop();
            switch (connectionState)
            {
                case ConnectionState.Connected:
                    // Six ticks of 500 ms without data, about three seconds, move Connected to
                    // ConnectionLost; each incoming packet resets the count to 6.
                    disconnectCount--;
                    if (disconnectCount <= 0)
                    {
                        connectionState = ConnectionState.ConnectionLost;
                        break;
                    }

                    // Echo provokes traffic from the device, so a live link keeps refreshing the
                    // counter.
                    Echo();
                    everyFewTimesCnt++;
                    // Every seventh Connected tick, roughly every 3.5 seconds, asks for the
                    // connected slaves again.
                    if (everyFewTimesCnt == 7)
                    {
                        everyFewTimesCnt = 0;
                        RefreshConnectedSlaves();
                    }
                    break;
                case ConnectionState.PotentiallyConnected:
                    // Both PotentiallyConnected and ConnectionLost attempt a full connect on every
                    // tick.
                    Connect();
                    break;
                case ConnectionState.ConnectionLost:
                    Connect();
                    break;
                case ConnectionState.WaitingForDevice:
                    // Connect set the count to 5, so with no reply at all the state falls back to
                    // PotentiallyConnected after five ticks, and the following tick connects
                    // again.
                    disconnectCount--;
                    if (disconnectCount <= 0)
                    {
                        connectionState = ConnectionState.PotentiallyConnected;
                        break;
                    }
                    break;
                // Error is left as it is; the timer keeps ticking, but nothing here changes the
                // state.
                case ConnectionState.Error:
                    break;
            }
            connectionStateTimer.Start();
        }

        private void Connect()
        {
            // Each state change raises ConnectionStateChanged, so a failed attempt from
            // ConnectionLost reports Connecting and then ConnectionLost again.
            connectionState = ConnectionState.Connecting;

            if (!IsAttached || string.IsNullOrWhiteSpace(DevicePath))
            {
                connectionState = ConnectionState.ConnectionLost;
                return;
            }

            // Only after the device is opened does the state move to WaitingForDevice and the
            // handshake go out. The reply is handled by command 0x2B or 0x2C in the message
            // handler.
            ConnectToUsbDevice();
            HIDSendBuffer.Clear();
            connectionState = ConnectionState.WaitingForDevice;
            disconnectCount = 5;

            EnableConfiguratorMode();
        }

        public override void Activate()
        {
            base.Activate();
            // Starting the timer is what begins connecting: the initial PotentiallyConnected state
            // makes the first tick call Connect.
            connectionStateTimer.Start();
        }

        public override void Disable()
        {
            base.Disable();
            // Disconnect only stops the connection timer; the connection state is left unchanged.
            Disconnect();
        }

        internal void StillConnected()
        {
            // Called for every incoming packet; 6 matches the field's initial value.
            disconnectCount = 6;
        }

        public void RefreshFaderPositions()
        {
            for (int i = 0; i < 8; i++)
            {
                // Assumes at least eight extensions. The number sent is 1-based, so Extensions[0]
                // is addressed as 0x01.
                if (Extensions[i].IsConnected)
                    SendCommand(new byte[] { 0x0A, 0x71, (byte)(i + 0x01) }, false);
            }
        }

        internal void NewlyConnected()
        {
            // Runs once per successful handshake. The options request also queues the preset names
            // read, and its reply sets layer, presets and MIDI gating.
            IsInUpdateMode = false;
            RefreshConnectedSlaves();
            RefreshGlobalOptions();
            GetPICVersionUSBPic();
            GetFirmwareVersion();
        }

        public void RefreshGlobalOptions()
        {
            SendCommand(new byte[] { 0x21, 0x01 });
            
            ReadBankPreset(FlashBankPresetNamesStart);
        }

        public void SimulateEncoderRotation(byte no)
        {
            SendCommand(new byte[] { 0x0A, 0x72, no });
        }

        public void GetExtensionCount()
        {
            SendCommand(new byte[] { 0x0A, 0xA2 });
        }

        private void RefreshConnectedPedals()
        {

        }

        public void TriggerDataDelete(byte dB)
        {
            // Delete command for one bank; the preset write path sends it before writing.
            SendCommand(new byte[] { 0x22, 0x44, dB });
        }

        internal void NewlyConnectedInFirmwareUpdateMode()
        {
            // Asks for firmware status and version, then tells listeners the device is in update
            // mode.
            IsInUpdateMode = true;
            GetFirmwareOK();
            GetFirmwareVersion();

            OnConnectedInUpdateMode();
        }

        internal void Disconnect()
        {
            connectionStateTimer.Stop();
        }

        #endregion

        #region Public Properties
        public DxxxF ActiveExtension
        {
            get
            {
                return _ActiveExtension;
            }
            set
            {
                _ActiveExtension = value;
                OnPropertyChanged("ActiveExtension");
            }
        }
        public ConnectionState connectionState
        {
            get
            {
                return this._connectionState;
            }
            set
            {
                // Unchanged values return early, so listeners see each transition only once.
                if (this._connectionState == value)
                    return;
                this._connectionState = value;

                // Losing the link marks Transport, every extension and every extension display as
                // disconnected, so Transport and Extensions must be set by then.
                if ((this._connectionState == ConnectionState.ConnectionLost) || (this._connectionState == ConnectionState.Disconnected))
                {
                    // Hide extensions
                    Transport.IsConnected = false;
                    foreach (DxxxF extension in Extensions)
                    {
                        extension.IsConnected = false;
                        extension.Display.IsConnected = false;
                    }
                }

                if (ConnectionStateChanged != null)
                {
                    // we dont use Device.Invoke because of cross-platform capabilities
                    Application.Current.Dispatcher.Invoke((Action)(delegate
                    {
                        ConnectionStateChanged(value);
                    }));
                }
            }
        }
        #endregion

    }
}
