/*
 * Names the MIDI message types by their status nibble, the upper four bits of the status byte,
 * which is what Dxxx casts to this type and ComMessage shifts back into place.
 */
namespace ObbeNor
{
    public enum MidiMessageType
    {
        NoteOn = 0x9,
        Controller = 0xB,
        ChannelPreasure = 0xD,
        PitchBend = 0xE
    };
}
