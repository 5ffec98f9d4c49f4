/*
 * Transport section of a D400. It holds the transport and button states and a table of 26 encoders
 * with LED-ring settings, and it turns relative encoder moves arriving as MIDI controller messages
 * into value changes. The constructor builds the encoder table before subscribing to the main
 * device's MIDI event, since the handler looks up entries in that table. Messages are ignored
 * while Device.ThisAppIsConnector is set.
 */
using System;
using System.Linq;
using System.Windows;

namespace ObbeNor
{
    public class D400T : DxxxT
    {
        /// <summary>
        /// ID defaults to 0 and is handed on to DxxxT unchanged.
        /// </summary>
        public D400T(D400 Main, int ID = 0) : base(Main, ID)
        {
            CreateRingList();
            Main.MidiMessageReceived += Main_MidiMessageReceived;
        }

        // Transport
        public ButtonState SkipBack { get; set; }
        /// <summary>
        /// Plain auto-properties: assigning them raises no change notification in this class.
        /// </summary>
        public ButtonState SkipForward { get; set; }
        public ButtonState Loop { get; set; }
        public ButtonState Metronome { get; set; }
        // Buttons
        public ButtonState Button1 { get; set; }
        public ButtonState Button2 { get; set; }
        public ButtonState Button3 { get; set; }
        public ButtonState Button4 { get; set; }
        public ButtonState Button5 { get; set; }
        public ButtonState Button6 { get; set; }
        public ButtonState Button7 { get; set; }
        public ButtonState Button8 { get; set; }
        public ButtonState EQShift { get; set; }
        public ButtonState Assignable1 { get; set; }
        public ButtonState Assignable2 { get; set; }
        public ButtonState Magic { get; set; }
        public ButtonState BankRight { get; set; }
        public ButtonState BankLeft { get; set; }
        public ButtonState Record { get; set; }
        public ButtonState Play { get; set; }
        public ButtonState Stop { get; set; }

        private void CreateRingList()
        {
            // Array positions give display order and differ from the number passed to each
            // element; for example, Jog sits at index 4 with number 1. The handler finds elements
            // by InternalID with Single, so each handled number must occur exactly once in this
            // table.
            Encoders = new LedRingElement[26];

            // Pan & Vol
            Encoders[0] = new LedRingElement(3, this) { ReadableName= "Vol", GroupeName = Resources.Texts.sMisc, HasLedRing = true, MaybeNotAvailable = true };
            // Across the table, the entries labelled with sDown are exactly the ones marked
            // CanBeEnabled.
            Encoders[1] = new LedRingElement(4, this) { ReadableName = "Vol " + Resources.Texts.sDown, GroupeName = Resources.Texts.sMisc, CanBeEnabled = true, HasLedRing = true, MaybeNotAvailable = true };
            //-------
            Encoders[2] = new LedRingElement(5, this) { ReadableName= "Pan", GroupeName = Resources.Texts.sMisc, HasLedRing = true };
            // Of the four Vol and Pan entries, upper Pan is the only one not marked
            // MaybeNotAvailable.
            Encoders[3] = new LedRingElement(6, this) { ReadableName = "Pan " + Resources.Texts.sDown, GroupeName = Resources.Texts.sMisc, CanBeEnabled = true, HasLedRing = true, MaybeNotAvailable = true };

            // Shuttle
            Encoders[4] = new LedRingElement(1, this) { ReadableName= "Jog", GroupeName = Resources.Texts.sMisc, MaybeNotAvailable = true };
            // Jog and Shuttle have no LED ring, and their numbers 1 and 2 are not handled by this
            // class's MIDI handler.
            Encoders[5] = new LedRingElement(2, this) { ReadableName= "Shuttle", GroupeName = Resources.Texts.sMisc, MaybeNotAvailable = true };

            // Quick Acces Top
            Encoders[6] = new LedRingElement(16, this) { ReadableName = "1 / North " + Resources.Texts.sUp, GroupeName = "Assignable North", HasLedRing = true };
            // Assignable North uses numbers 16–19, and only its first entry lacks
            // MaybeNotAvailable; all four numbers are updated by the MIDI handler.
            Encoders[7] = new LedRingElement(17, this) { ReadableName = "2 / North " + Resources.Texts.sDown, GroupeName = "Assignable North", CanBeEnabled = true, HasLedRing = true, MaybeNotAvailable = true };
            //-------
            Encoders[8] = new LedRingElement(18, this) { ReadableName= "3", GroupeName = "Assignable North", HasLedRing = true, MaybeNotAvailable = true };
            Encoders[9] = new LedRingElement(19, this) { ReadableName= "4", GroupeName = "Assignable North", HasLedRing = true, MaybeNotAvailable = true };

            // Quick Acces Bottom
            Encoders[10] = new LedRingElement(32, this) { ReadableName = "5 / South " + Resources.Texts.sUp, GroupeName = "Assignable South", HasLedRing = true };
            // Assignable South repeats the North pattern with numbers 32–35.
            Encoders[11] = new LedRingElement(33, this) { ReadableName = "6 / South " + Resources.Texts.sDown, GroupeName = "Assignable South", CanBeEnabled = true, HasLedRing = true, MaybeNotAvailable = true };
            //-------
            Encoders[12] = new LedRingElement(34, this) { ReadableName= "7", GroupeName = "Assignable South", HasLedRing = true, MaybeNotAvailable = true };
            Encoders[13] = new LedRingElement(35, this) { ReadableName= "8", GroupeName = "Assignable South", HasLedRing = true, MaybeNotAvailable = true };

            // EQ Freqs
            Encoders[14] = new LedRingElement(48, this) { ReadableName = "Freq 1 / 1 " + Resources.Texts.sUp, GroupeName = "EQ" };
            // EQ frequencies use the even numbers 48–54 and the gains below use the odd numbers
            // 49–55, so band n has 46+2n and 47+2n: band 1 is 48 and 49. Widths follow at 56–59.
            // No EQ entry has an LED ring, and this class's handler updates none of them.
            Encoders[15] = new LedRingElement(50, this) { ReadableName = "Freq 2 / 2 " + Resources.Texts.sUp, GroupeName = "EQ" };
            //-------
            Encoders[16] = new LedRingElement(52, this) { ReadableName = "Freq 3 / 3 " + Resources.Texts.sUp, GroupeName = "EQ" };
            Encoders[17] = new LedRingElement(54, this) { ReadableName = "Freq 4 / 4 " + Resources.Texts.sUp, GroupeName = "EQ" };

            // EQ Gains
            Encoders[18] = new LedRingElement(49, this) { ReadableName = "Gain 1 / 1 " + Resources.Texts.sDown, GroupeName = "EQ", CanBeEnabled = true, MaybeNotAvailable = true };
            Encoders[19] = new LedRingElement(51, this) { ReadableName = "Gain 2 / 2 " + Resources.Texts.sDown, GroupeName = "EQ", CanBeEnabled = true, MaybeNotAvailable = true };
            //-------
            Encoders[20] = new LedRingElement(53, this) { ReadableName = "Gain 3 / 3 " + Resources.Texts.sDown, GroupeName = "EQ", CanBeEnabled = true, MaybeNotAvailable = true };
            Encoders[21] = new LedRingElement(55, this) { ReadableName = "Gain 4 / 4 " + Resources.Texts.sDown, GroupeName = "EQ", CanBeEnabled = true, MaybeNotAvailable = true };

            // EQ Widths
            Encoders[22] = new LedRingElement(56, this) { ReadableName= "Width 1", GroupeName = "EQ", MaybeNotAvailable = true };
            Encoders[23] = new LedRingElement(57, this) { ReadableName= "Width 2", GroupeName = "EQ", MaybeNotAvailable = true };
            //-------
            Encoders[24] = new LedRingElement(58, this) { ReadableName= "Width 3", GroupeName = "EQ", MaybeNotAvailable = true };
            Encoders[25] = new LedRingElement(59, this) { ReadableName= "Width 4", GroupeName = "EQ", MaybeNotAvailable = true };

            // The active set starts as the full table, as the same array instance.
            CurrentlyActiveEncoders = Encoders;
        }

        void Main_MidiMessageReceived(MidiMessage msg)
        {
            // Unlike the extensions, no cable or channel filter is applied, so any controller
            // message with a handled number updates this table.
            if (Device.ThisAppIsConnector) return;

            // Controller numbers 3–6, 16–19 and 32–35 each add Funcs.DecodeEncoder of Data2 to
            // CurrentValueAsMidi of the element with that InternalID. Other controller numbers and
            // other message types are ignored.
            if (msg.Type == MidiMessageType.Controller)
            {
                if (msg.Data1 == 3)
                {
                    // Single throws unless exactly one element has this InternalID.
                    Encoders.Single(x => x.InternalID == 3).CurrentValueAsMidi += Funcs.DecodeEncoder(msg.Data2);
                }
                else if (msg.Data1 == 4)
                {
                    Encoders.Single(x => x.InternalID == 4).CurrentValueAsMidi += Funcs.DecodeEncoder(msg.Data2);
                }
                else if (msg.Data1 == 5)
                {
                    Encoders.Single(x => x.InternalID == 5).CurrentValueAsMidi += Funcs.DecodeEncoder(msg.Data2);
                }
                else if (msg.Data1 == 6)
                {
                    Encoders.Single(x => x.InternalID == 6).CurrentValueAsMidi += Funcs.DecodeEncoder(msg.Data2);
                }
                else if (msg.Data1 == 16)
                {
                    Encoders.Single(x => x.InternalID == 16).CurrentValueAsMidi += Funcs.DecodeEncoder(msg.Data2);
                }
                else if (msg.Data1 == 17)
                {
                    Encoders.Single(x => x.InternalID == 17).CurrentValueAsMidi += Funcs.DecodeEncoder(msg.Data2);
                }
                else if (msg.Data1 == 18)
                {
                    Encoders.Single(x => x.InternalID == 18).CurrentValueAsMidi += Funcs.DecodeEncoder(msg.Data2);
                }
                else if (msg.Data1 == 19)
                {
                    Encoders.Single(x => x.InternalID == 19).CurrentValueAsMidi += Funcs.DecodeEncoder(msg.Data2);
                }
                else if (msg.Data1 == 32)
                {
                    Encoders.Single(x => x.InternalID == 32).CurrentValueAsMidi += Funcs.DecodeEncoder(msg.Data2);
                }
                else if (msg.Data1 == 33)
                {
                    Encoders.Single(x => x.InternalID == 33).CurrentValueAsMidi += Funcs.DecodeEncoder(msg.Data2);
                }
                else if (msg.Data1 == 34)
                {
                    Encoders.Single(x => x.InternalID == 34).CurrentValueAsMidi += Funcs.DecodeEncoder(msg.Data2);
                }
                else if (msg.Data1 == 35)
                {
                    Encoders.Single(x => x.InternalID == 35).CurrentValueAsMidi += Funcs.DecodeEncoder(msg.Data2);
                }
            }
        }
    }
}
