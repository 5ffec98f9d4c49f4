/*
 * The protocol a key element is shown under. The code only stores and notifies it, and names no
 * value of it.
 */
namespace ObbeNor
{
    public enum MidiProtocol
    {
    };
}
