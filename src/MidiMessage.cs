/*
 * One MIDI message as the app handles it. ComMessage.MidiMsg packs it into the 5-byte packet that
 * is sent, and Dxxx.ActOnMessageReceivedHID unpacks a received packet into it the same way.
 */
namespace ObbeNor
{
    public class MidiMessage
    {
        public int Channel { get; set; }
        public int Cable { get; set; }
        public MidiMessageType Type { get; set; }
        public int Data1 { get; set; }
        public int Data2 { get; set; }
        public bool IsIncoming { get; set; }
    }
}
