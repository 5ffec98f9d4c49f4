/*
 * Checks that ComMessage packs a MidiMessage into the 5-byte packet the receiving side unpacks,
 * along with the connector mark on the cable byte and error-reply detection.
 */
using ObbeNor;
using Xunit;

namespace ObbeNor.Tests;

public class MidiFramingTests
{
    // Unpacks a received packet the way Dxxx.ActOnMessageReceivedHID does.
    private static MidiMessage Parse(byte[] data) => new()
    {
        Channel = Funcs.GetLSB(data[2]),
        Cable = data[1],
        Type = (MidiMessageType)Funcs.GetMSB(data[2]),
        Data1 = data[3],
        Data2 = data[4],
    };

    [Fact]
    public void MidiMessageBecomesThePacketThatParsesBack()
    {
        var sent = new MidiMessage { Channel = 2, Cable = 3, Type = MidiMessageType.NoteOn, Data1 = 0x30, Data2 = 127 };
        var packet = new ComMessage { MidiMsg = sent };

        // The status byte 0x92 is NoteOn's nibble 9 shifted up four bits and OR'ed with channel 2,
        // while the cable and data bytes pass through unchanged.
        Assert.Equal(new byte[] { 0x04, 3, 0x92, 0x30, 127 }, packet.Data);

        var received = Parse(packet.Data);
        Assert.Equal((sent.Channel, sent.Cable, sent.Type, sent.Data1, sent.Data2),
            (received.Channel, received.Cable, received.Type, received.Data1, received.Data2));
    }

    [Fact]
    public void ConnectorAppMarksTheCable()
    {
        // ThisAppIsConnector is static, so the finally block restores it and later tests build
        // unmarked packets.
        Device.ThisAppIsConnector = true;
        try
        {
            var packet = new ComMessage { MidiMsg = new MidiMessage { Cable = 1, Type = MidiMessageType.PitchBend } };
            // With the flag on, cable 1 gets its top bit set, which gives 0x81.
            Assert.Equal(0x81, packet.Data[1]);
            Assert.Equal(0xE0, packet.Data[2]);
        }
        finally
        {
            Device.ThisAppIsConnector = false;
        }
    }

    [Fact]
    public void ErrorReplyIsRecognised()
    {
        Assert.True(new ComMessage { Data = [0x20, 0x2A, 0xEF] }.IsError);
        Assert.False(new ComMessage { Data = [0x20, 0x2A, 0x21] }.IsError);
    }
}
