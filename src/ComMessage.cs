/*
 * Wraps one HID packet with its creation time, its direction and a sequence number from a counter
 * shared by all instances. Assigning MidiMsg encodes the MIDI message into the 5-byte packet in
 * Data that SendMessageOverHID sends.
 */
using System;

namespace ObbeNor
{
    public class ComMessage
    {
        #region Static

        static long MessageCount;

        #endregion

        #region Public Properties

        private DateTime _TimeStamp;
        public long MsgCount;
        public DateTime TimeStamp
        {
            get { return _TimeStamp; }
            set { _TimeStamp = value; }
        }
        public byte[] Data { get; set; }
        public bool IsIncoming { get; set; }

        public bool IsError
        {
            get
            {
                // True when byte 1 is 0x2A and byte 2 is 0xEF. Data must be set, and the setter
                // ignores values.
                if ((Data.Length > 2) && (Data[1] == 0x2A) && (Data[2] == 0xEF))
                    return true;
                else
                    return false;
            }
            set { }
        }

        private MidiMessage _MidiMsg;
        public MidiMessage MidiMsg
        {
            get { return _MidiMsg; }
            set
            {
                _MidiMsg = value;
                byte[] data = new byte[5];

                data[0] = 0x04;

                // If Connector, OR with 10000000 to get correct data to send (for inter-connector connections)
                data[1] = (byte)MidiMsg.Cable;
                if (Device.ThisAppIsConnector)
                    data[1] = (byte)(data[1] | 0x80);

                // Type fills the upper four bits and channel the lower four, so type 9 on channel
                // 2 gives 0x92.
                data[2] = (byte)((byte)MidiMsg.Type << 4 | MidiMsg.Channel);
                data[3] = (byte)MidiMsg.Data1;
                data[4] = (byte)MidiMsg.Data2;

                this.Data = data;
            }
        }

        #endregion

        #region Constructors

        public ComMessage()
        {
            TimeStamp = DateTime.Now;
            IsIncoming = false;
          

            // Numbers start at 0 and rise by one per new message.
            MsgCount = MessageCount++;
        }

        #endregion

    }
}
