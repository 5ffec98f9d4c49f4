/*
 * Builds a key element for the D400 from raw device memory. Its constructors turn an internal ID
 * into offsets inside the main data bank, and read the knob's value, message type and double-click
 * flag from there. The constructor that takes an LED position also searches three 128-entry tables
 * in the main bank and the HUI table for that position, to find which MIDI value, message type and
 * HUI key drive the LED.
 */
namespace ObbeNor;

public class KeyElementD400 : KeyElementBase
{
    public KeyElementD400()
    {
    }

    /// <summary>
    /// Knob-only element: HasLED stays false and rawDataHUI is not read.
    /// </summary>
    public KeyElementD400(byte[] rawData, byte[] rawDataHUI,
      byte InternalID, bool IsEncoder = false)
    {
        MidiValListKnob = GetMidiValueList();
        MidiValListLed = GetMidiValueList();

        // Encoders use a linear offset, for example InternalID 5 gives 453 and 517. Other keys
        // switch region at ID 128: ID 5 gives 325 and 709, while ID 130 gives 578 and 610.
        if (IsEncoder)
        {
            RawPosKnob = InternalID + 448;
            RawPosKnobOptions = InternalID + 512;
        }
        else
        {
            RawPosKnob = InternalID < 128 ? InternalID + 320 : InternalID + 576 - 128;
            RawPosKnobOptions = InternalID < 128 ? InternalID + 704 : InternalID + 608 - 128;
        }

        this.InternalID = InternalID;
        HasLED = false;
        HasKnob = true;

        // The option byte holds two things: its value through Funcs.GetLSB picks the message type,
        // and Funcs.GetBit at index 4 gives the double-click flag.
        MessageType = ConvertToMidiMessageTypeKnob(
              Funcs.GetLSB(rawData[RawPosKnobOptions]));

        KnobValue = rawData[RawPosKnob];

        IsDoubleClickEnabled = Funcs.GetBit(rawData[RawPosKnobOptions],4);
    }

    public KeyElementD400(byte[] rawData, byte[] rawDataHUI,
      byte InternalID, int RawPosLED, bool IsEncoder = false)
    {
        MidiValListKnob = GetMidiValueList();
        MidiValListLed = GetMidiValueList();

        if (IsEncoder)
        {
            RawPosKnob = InternalID + 448;
            RawPosKnobOptions = InternalID + 512;
        }
        else
        {
            RawPosKnob = InternalID < 128 ? InternalID + 320 : InternalID + 576 - 128;
            RawPosKnobOptions = InternalID < 128 ? InternalID + 704 : InternalID + 608 - 128;
        }

        this.RawPosLED = RawPosLED;
        this.InternalID = InternalID;
        // 128 is outside the MIDI range 0–127 and stays as the marker when no table holds
        // RawPosLED.
        LEDValue = 128;
        KnobValue = 128;
        MessageTypeLED = MidiMessageTypeKnob.NoteOn;

        // The index x is the MIDI value. For the same x the NoteOn table wins over NoteOff, and
        // NoteOff wins over Controller, so the lowest matching index decides.
        for (byte x = 0; x < 128; x++)
        {
            if (rawData[x + 64] == RawPosLED)
            {
                LEDValue = x;
                MessageTypeLED = MidiMessageTypeKnob.NoteOn;
                break;
            }

            if (rawData[x + 192] == RawPosLED)
            {
                LEDValue = x;
                MessageTypeLED = MidiMessageTypeKnob.NoteOff;
                break;
            }

            if (rawData[x + 832] == RawPosLED)
            {
                LEDValue = x;
                MessageTypeLED = MidiMessageTypeKnob.Controller;
                break;
            }
        }

        // Index 255 is never scanned. A match whose code has no entry in lsHUIKeys ends the search
        // and leaves HUIKeyLed null.
        for (byte i = 0; i < 255; i++)
        {
            if (rawDataHUI[i] == RawPosLED)
            {
                if (!KeyShared.lsHUIKeys.Any(x => x.Code == i))
                {
                    break;
                }

                HUIKeyLed = KeyShared.lsHUIKeys.First(x => x.Code == i);
                break;
            }
        }

        // The key with Code 255 is the fallback for an LED that has no HUI assignment.
        if (HUIKeyLed == null)
        {
            HUIKeyLed = KeyShared.lsHUIKeys.First(x => x.Code == 255);
        }

        HasLED = true;
        HasKnob = true;

        MessageType = ConvertToMidiMessageTypeKnob(
              Funcs.GetLSB(rawData[RawPosKnobOptions]));

        KnobValue = rawData[RawPosKnob];

        IsDoubleClickEnabled = Funcs.GetBit(rawData[RawPosKnobOptions], 4);
    }
}
