/*
 * Handles one of the eight extension units of a D400. Each instance owns its display and listens
 * to every MIDI message of the main device, keeping only those on its own cable number or that
 * number plus 8; the latter are flagged as the second range. Pitch-bend messages move fader
 * positions. Note-on messages set fader touch flags and, in test mode, toggle knob LED flags.
 */
using System;

namespace ObbeNor
{
    public class D400E : DxxxF
    {
        public D400E(D400 Main, int ID) : base(Main, ID)
        {
            Display = new D400S(Main, this);
            // Every extension subscribes to the same event, so the cable filter in the handler is
            // what routes a message to one unit.
            Main.MidiMessageReceived += Main_MidiMessageReceived;
        }

        void Main_MidiMessageReceived(MidiMessage msg)
        {
            if (Device.ThisAppIsConnector) return;

            if (msg.Cable != ID && msg.Cable != ID + 8) return;
            bool isPd2 = msg.Cable >= 8;

            if (msg.Type == MidiMessageType.PitchBend)
            {
                // Builds the 14-bit value from the two 7-bit bytes and scales it to 0–4095: Data2
                // 64 with Data1 0 gives 8192 / 4 = 2048. The channel picks fader 0–7.
                int pos = (msg.Data2 * 128 + msg.Data1) / 4;
                if (pos >= 4096 || pos <= -1 || msg.Channel > 7) return;
                SetFaderPos(msg.Channel, pos, isPd2);
            }
            else if (msg.Type == MidiMessageType.NoteOn)
            {
                // Notes 48–55 are the touch sensors of faders 1–8; velocity 2 means touched, and
                // any other value means released.
                if (msg.Data1 == 48) { Fader1IsTouched = msg.Data2 == 2; return; }
                if (msg.Data1 == 49) { Fader2IsTouched = msg.Data2 == 2; return; }
                if (msg.Data1 == 50) { Fader3IsTouched = msg.Data2 == 2; return; }
                if (msg.Data1 == 51) { Fader4IsTouched = msg.Data2 == 2; return; }
                if (msg.Data1 == 52) { Fader5IsTouched = msg.Data2 == 2; return; }
                if (msg.Data1 == 53) { Fader6IsTouched = msg.Data2 == 2; return; }
                if (msg.Data1 == 54) { Fader7IsTouched = msg.Data2 == 2; return; }
                if (msg.Data1 == 55) { Fader8IsTouched = msg.Data2 == 2; return; }

                // Knob toggles run only in test mode and only on velocity 2. Each note maps to a
                // knob index 0–7 in one of three rows, together with a fixed byte passed on to the
                // toggle method.
                if (!Main.TestModeEnabled) return;
                if (msg.Data2 != 2) return;
                switch (msg.Data1)
                {
                    case 6: ToggleKnobsTopLeftsIsOn(0, 0xbd); break;
                    case 5: ToggleKnobsTopLeftsIsOn(1, 0xb1); break;
                    case 4: ToggleKnobsTopLeftsIsOn(2, 0xba); break;
                    case 2: ToggleKnobsTopLeftsIsOn(3, 0xb3); break;
                    case 15: ToggleKnobsTopLeftsIsOn(4, 0xa9); break;
                    case 17: ToggleKnobsTopLeftsIsOn(5, 0xac); break;
                    case 13: ToggleKnobsTopLeftsIsOn(6, 0xa0); break;
                    case 11: ToggleKnobsTopLeftsIsOn(7, 0xa2); break;
                    //-----------------------------------------------------------------
                    case 1: ToggleKnobsTopRightsIsOn(0, 0xbe); break;
                    case 0: ToggleKnobsTopRightsIsOn(1, 0xb2); break;
                    case 3: ToggleKnobsTopRightsIsOn(2, 0xb9); break;
                    case 19: ToggleKnobsTopRightsIsOn(3, 0xb4); break;
                    case 16: ToggleKnobsTopRightsIsOn(4, 0xaa); break;
                    case 14: ToggleKnobsTopRightsIsOn(5, 0xad); break;
                    case 12: ToggleKnobsTopRightsIsOn(6, 0xa1); break;
                    case 10: ToggleKnobsTopRightsIsOn(7, 0xa4); break;
                    //----------------------------------------------------------
                    case 7: ToggleKnobsLowerRightsIsOn(0, 0xbf); break;
                    case 9: ToggleKnobsLowerRightsIsOn(1, 0xb0); break;
                    case 8: ToggleKnobsLowerRightsIsOn(2, 0xb8); break;
                    case 18: ToggleKnobsLowerRightsIsOn(3, 0xb5); break;
                    case 20: ToggleKnobsLowerRightsIsOn(4, 0xa8); break;
                    case 21: ToggleKnobsLowerRightsIsOn(5, 0xab); break;
                    case 22: ToggleKnobsLowerRightsIsOn(6, 0xaf); break;
                    case 23: ToggleKnobsLowerRightsIsOn(7, 0xa3); break;
                }
            }
        }

        /// <summary>
        /// Raises change notifications for the three knob arrays so that bindings re-read them
        /// after elements were changed in place.
        /// </summary>
        public void RefreshAllButtonStates()
        {
            OnPropertyChanged("KnobsTopLeftsIsOn");
            OnPropertyChanged("KnobsTopRightsIsOn");
            OnPropertyChanged("KnobsLowerRightsIsOn");
        }
    }
}
