/*
 * The message types a key can send or light up on, numbered by their MIDI status nibble as the
 * device stores them; KeyElementBase.ConvertToMidiMessageTypeKnob accepts 8, 9 and 11.
 */
namespace ObbeNor
{
    public enum MidiMessageTypeKnob
    {
        NoteOff = 8,
        NoteOn = 9,
        Controller = 11
    };
}
