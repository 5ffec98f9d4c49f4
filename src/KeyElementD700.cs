/*
 * Builds one key element from a raw device memory dump, working out every position from
 * InternalID. The knob value sits at InternalID plus 320, or plus 640 for an encoder. Its options
 * byte sits at InternalID plus 480, or plus 704 for an encoder. Funcs.GetLSB of the options byte
 * gives the message type, and Funcs.GetBit with 4 gives the double-click flag. The constructor
 * that takes an LED position also searches the note and controller tables and the HUI table for
 * RawPosLED, to find the LED's value, message type and HUI key.
 */
using System.Linq;

namespace ObbeNor
{
    public class KeyElementD700 : KeyElementBase
    {
        public KeyElementD700()
        {

        }

        /// <summary>
        /// Knob-only element. For example, InternalID 5 reads the knob at 325 and the options at
        /// 485, or at 645 and 709 for an encoder.
        /// </summary>
        public KeyElementD700(byte[] rawData, byte InternalID, bool IsEncoder = false)
        {
            MidiValListKnob = GetMidiValueList();
            MidiValListLed = GetMidiValueList();

            if (IsEncoder)
            {
                RawPosKnob = InternalID + 640;
                RawPosKnobOptions = InternalID + 704;
            }
            else
            {
                RawPosKnob = InternalID + 320;
                RawPosKnobOptions = InternalID + 480;
            }

            this.InternalID = InternalID;

            this.HasLED = false;
            this.HasKnob = true;
            MessageType = ConvertToMidiMessageTypeKnob(Funcs.GetLSB(rawData[RawPosKnobOptions]));
            KnobValue = rawData[RawPosKnob];
            IsDoubleClickEnabled = Funcs.GetBit(rawData[RawPosKnobOptions], 4);
        }

        public KeyElementD700(byte[] rawData, byte InternalID, int RawPosLED, bool IsEncoder = false)
        {
            MidiValListKnob = GetMidiValueList();
            MidiValListLed = GetMidiValueList();

            if (IsEncoder)
            {
                RawPosKnob = InternalID + 640;
                RawPosKnobOptions = InternalID + 704;
            }
            else
            {
                RawPosKnob = InternalID + 320;
                RawPosKnobOptions = InternalID + 480;
            }

            this.RawPosLED = RawPosLED;
            this.InternalID = InternalID;


            // 128 lies outside the 0 to 127 indices the loop below can find, so LEDValue stays 128
            // when no table holds RawPosLED.
            LEDValue = 128;
            KnobValue = 128;

            MessageTypeLED = MidiMessageTypeKnob.NoteOn;

            // For each i, the Note On table (from 64) is checked first, then Note Off (from 192),
            // then Controller (from 832). The lowest matching i wins. If rawData[74] equals
            // RawPosLED, LEDValue becomes 10 with Note On.
            for (byte i = 0; i < 128; i++)
            {
                if (rawData[i + 64] == RawPosLED)
                {
                    LEDValue = i;
                    MessageTypeLED = MidiMessageTypeKnob.NoteOn;
                    break;
                }

                if (rawData[i + 192] == RawPosLED)
                {
                    LEDValue = i;
                    MessageTypeLED = MidiMessageTypeKnob.NoteOff;
                    break;
                }

                if (rawData[i + 832] == RawPosLED)
                {
                    LEDValue = i;
                    MessageTypeLED = MidiMessageTypeKnob.Controller;
                    break;
                }
            }

            // Scans the HUI table at 1024 to 1278 and stops at the first match. If that code has
            // no entry in lsHUIKeys, HUIKeyLed is left unchanged.
            for (int i = 0; i < 255; i++)
            {
                if (rawData[i + 1024] == RawPosLED)
                {
                    if (KeyShared.lsHUIKeys.Any(x => x.Code == i))
                        HUIKeyLed = KeyShared.lsHUIKeys.First(x => x.Code == i);
                    break;
                }
            }

            // Falls back to the entry with code 255. First throws InvalidOperationException if
            // lsHUIKeys has no such entry.
            if (HUIKeyLed == null)
                HUIKeyLed = KeyShared.lsHUIKeys.First(x => x.Code == 255);

            HasLED = true;
            HasKnob = true;
            MessageType = ConvertToMidiMessageTypeKnob(Funcs.GetLSB(rawData[RawPosKnobOptions]));
            KnobValue = rawData[RawPosKnob];
            IsDoubleClickEnabled = Funcs.GetBit(rawData[RawPosKnobOptions], 4);
        }
    }
}
