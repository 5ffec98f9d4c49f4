/*
 * Mirrors one fader unit with eight motorised fader positions and touch flags, four groups of
 * eight touch buttons, its encoder LED rings and an attached DxxxS display. Property setters raise
 * PropertyChanged for binding, and the fader position setters also send a PitchBend message
 * through Main. SetFaderPos updates a position without sending anything. RefreshEncoders pushes
 * encoder values only when they differ from the last value sent, and ResetEncoders clears that
 * record so the values are sent again. The calibration methods send raw command bytes that address
 * the unit as ID + 1.
 */
using System;
using System.Linq;

namespace ObbeNor
{
    public class DxxxF : DxxxX
    {
        /// <summary>
        /// When set, SendFaderPos sends on channels 8 to 15 with device 0, instead of channels 0 to
        /// 7 with this unit's ID.
        /// </summary>
        public bool ThisIsAcutallyTNotF;

        /// <summary>
        /// Must be assigned before ResetDevice runs, since ResetDevice calls its ResetDevice.
        /// </summary>
        public DxxxS Display { get; set; }

        #region FADERS POSITION

        private int _Fader1Position;
        private int _Fader2Position;
        private int _Fader3Position;
        private int _Fader4Position;
        private int _Fader5Position;
        private int _Fader6Position;
        private int _Fader7Position;
        private int _Fader8Position;
        private bool _Fader1IsTouched;
        private bool _Fader2IsTouched;
        private bool _Fader3IsTouched;
        private bool _Fader4IsTouched;
        private bool _Fader5IsTouched;
        private bool _Fader6IsTouched;
        private bool _Fader7IsTouched;
        private bool _Fader8IsTouched;

        #endregion
        #region TOUCH BUTTONS
        /// <summary>
        /// Each touch button group holds eight flags, indexed by the no argument of its Toggle
        /// method.
        /// </summary>
        private bool[] _KnobsTopLeftsIsOn = new bool[8];
        private bool[] _KnobsTopRightsIsOn = new bool[8];
        private bool[] _KnobsLowerLeftsIsOn = new bool[8];
        private bool[] _KnobsLowerRightsIsOn = new bool[8];
        #endregion

        public DxxxF(Dxxx Main, int ID) : base(Main, ID)
        {

        }

        public override void ResetDevice()
        {
            ResetEncoders();
            ResetButtons();
            Display.ResetDevice();
        }

        internal void ResetEncoders()
        {
            foreach (var e in Encoders)
            {
                // Resets the value to 0 and marks it unsent with -1. RefreshEncoders sends any
                // encoder whose CurrentValue differs from LastSentValue.
                e._CurrentValue = 0;
                e.LastSentValue = -1;
            }

            foreach (var group in VirtualEncoders)
            {
                foreach (var e in group)
                {
                    e._CurrentValue = 0;
                    e.LastSentValue = -1;
                }
            }
        }

        internal void ResetButtons()
        {
            // Array elements are cleared in place, so no PropertyChanged is raised for the four
            // button groups. The touch flags below go through their setters, and each raises its
            // own notification.
            for (int i = 0; i < KnobsTopLeftsIsOn.Count(); i++)
                KnobsTopLeftsIsOn[i] = false;

            for (int i = 0; i < KnobsTopRightsIsOn.Count(); i++)
                KnobsTopRightsIsOn[i] = false;

            for (int i = 0; i < KnobsLowerLeftsIsOn.Count(); i++)
                KnobsLowerLeftsIsOn[i] = false;

            for (int i = 0; i < KnobsLowerRightsIsOn.Count(); i++)
                KnobsLowerRightsIsOn[i] = false;

            Fader1IsTouched = false;
            Fader2IsTouched = false;
            Fader3IsTouched = false;
            Fader4IsTouched = false;
            Fader5IsTouched = false;
            Fader6IsTouched = false;
            Fader7IsTouched = false;
            Fader8IsTouched = false;
        }

        /// <summary>
        /// Sends a Controller message for each active encoder whose value changed, or for all of
        /// them when refreshAll is true, then records the value as sent so the next call skips it.
        /// The value is multiplied by 127 and truncated, so 0.5 becomes 63. Channel 2 is used when
        /// LEDRingModeOverwriteIsPan is set, otherwise channel 1.
        /// </summary>
        public void RefreshEncoders(bool refreshAll = false)
        {
            for (int i = 0; i < CurrentlyActiveEncoders.Length; i++)
            {
                if (refreshAll || CurrentlyActiveEncoders[i].CurrentValue != CurrentlyActiveEncoders[i].LastSentValue)
                {
                    Main.SendMessage(MidiMessageType.Controller, CurrentlyActiveEncoders[i].InternalID, (int)(CurrentlyActiveEncoders[i].CurrentValue * 127), CurrentlyActiveEncoders[i].LEDRingModeOverwriteIsPan ? 2 : 1, ID);
                    CurrentlyActiveEncoders[i].LastSentValue = CurrentlyActiveEncoders[i].CurrentValue;
                }
            }
        }

        /// <summary>
        /// Maps no 0 to 7 onto faders 1 to 8 and writes the backing field directly. The UI is
        /// notified, but SendFaderPos is not called, so nothing goes back to the device. Any other
        /// no changes nothing.
        /// </summary>
        public void SetFaderPos(int no, int val, bool justUpdateNoAction)
        {
            switch (no)
            {
                case (0): _Fader1Position = val; OnPropertyChanged("Fader1Position"); break;
                case (1): _Fader2Position = val; OnPropertyChanged("Fader2Position"); break;
                case (2): _Fader3Position = val; OnPropertyChanged("Fader3Position"); break;
                case (3): _Fader4Position = val; OnPropertyChanged("Fader4Position"); break;
                case (4): _Fader5Position = val; OnPropertyChanged("Fader5Position"); break;
                case (5): _Fader6Position = val; OnPropertyChanged("Fader6Position"); break;
                case (6): _Fader7Position = val; OnPropertyChanged("Fader7Position"); break;
                case (7): _Fader8Position = val; OnPropertyChanged("Fader8Position"); break;
            }

        }

        /// <summary>
        /// faderNo is 1-based and becomes the 0-based channel, and the position is shifted left by
        /// 2 before sending. Example: fader 3 at 100 goes out as value 400 on channel 2 with this
        /// ID, or, when ThisIsAcutallyTNotF is set, on channel 10 with device 0.
        /// </summary>
        private void SendFaderPos(double pos, int faderNo)
        {
            var p = (int)pos;
            var deviceID = ID;
            if (ThisIsAcutallyTNotF)
            {
                faderNo += 8;
                deviceID = 0;
            }

            var fullNo = p << 2;

            Main.SendMessage(MidiMessageType.PitchBend, fullNo, 0, faderNo - 1, deviceID);
        }

        #region FADERS POSITION
        public int Fader1Position
        {
            get { return _Fader1Position; }
            set
            {
                // Returning on an equal value stops repeated assignments from sending the same
                // PitchBend again. Fader2 to Fader8 follow the same pattern with their own fader
                // number.
                if (_Fader1Position == value) return;
                _Fader1Position = value;
                OnPropertyChanged("Fader1Position");
                SendFaderPos(value, 1);
            }
        }

        public int Fader2Position
        {
            get { return _Fader2Position; }
            set
            {
                if (_Fader2Position == value) return;
                _Fader2Position = value;
                OnPropertyChanged("Fader2Position");
                SendFaderPos(value, 2);
            }
        }

        public int Fader3Position
        {
            get { return _Fader3Position; }
            set
            {
                if (_Fader3Position == value) return;
                _Fader3Position = value;
                OnPropertyChanged("Fader3Position");
                SendFaderPos(value, 3);
            }
        }

        public int Fader4Position
        {
            get { return _Fader4Position; }
            set
            {
                if (_Fader4Position == value) return;
                _Fader4Position = value;
                OnPropertyChanged("Fader4Position");
                SendFaderPos(value, 4);
            }
        }

        public int Fader5Position
        {
            get { return _Fader5Position; }
            set
            {
                if (_Fader5Position == value) return;
                _Fader5Position = value;
                OnPropertyChanged("Fader5Position");
                SendFaderPos(value, 5);
            }
        }

        public int Fader6Position
        {
            get { return _Fader6Position; }
            set
            {
                if (_Fader6Position == value) return;
                _Fader6Position = value;
                OnPropertyChanged("Fader6Position");
                SendFaderPos(value, 6);
            }
        }

        public int Fader7Position
        {
            get { return _Fader7Position; }
            set
            {
                if (_Fader7Position == value) return;
                _Fader7Position = value;
                OnPropertyChanged("Fader7Position");
                SendFaderPos(value, 7);
            }
        }

        public int Fader8Position
        {
            get { return _Fader8Position; }
            set
            {
                if (_Fader8Position == value) return;
                _Fader8Position = value;
                OnPropertyChanged("Fader8Position");
                SendFaderPos(value, 8);
            }
        }
        #endregion

        #region TOUCH BUTTONS
        public bool[] KnobsTopLeftsIsOn
        {
            get { return _KnobsTopLeftsIsOn; }
            set
            { _KnobsTopLeftsIsOn = value; OnPropertyChanged("KnobsTopLeftsIsOn"); }
        }

        public bool[] KnobsTopRightsIsOn
        {
            get { return _KnobsTopRightsIsOn; }
            set
            { _KnobsTopRightsIsOn = value; OnPropertyChanged("KnobsTopRightsIsOn"); }
        }

        public bool[] KnobsLowerLeftsIsOn
        {
            get { return _KnobsLowerLeftsIsOn; }
            set
            { _KnobsLowerLeftsIsOn = value; OnPropertyChanged("KnobsLowerLeftsIsOn"); }
        }

        public bool[] KnobsLowerRightsIsOn
        {
            get { return _KnobsLowerRightsIsOn; }
            set
            { _KnobsLowerRightsIsOn = value; OnPropertyChanged("KnobsLowerRightsIsOn"); }
        }

        /// <summary>
        /// Flips one flag in place and raises PropertyChanged with the array's name, because
        /// changing an element does not run the array setter. In test mode it also sends NoteOn on
        /// channel 0 with knobID and a velocity of 1 for on or 0 for off. no must be 0 to 7. The
        /// other three Toggle methods do the same for their groups.
        /// </summary>
        public void ToggleKnobsLowerRightsIsOn(int no, byte knobID)
        {
            KnobsLowerRightsIsOn[no] = !KnobsLowerRightsIsOn[no];
            OnPropertyChanged("KnobsLowerRightsIsOn");
            if (Main.TestModeEnabled)
            {
                Main.SendMessage(MidiMessageType.NoteOn, knobID, Convert.ToInt32(KnobsLowerRightsIsOn[no]), 0, ID);
            }
        }

        public void ToggleKnobsTopLeftsIsOn(int no, byte knobID)
        {
            KnobsTopLeftsIsOn[no] = !KnobsTopLeftsIsOn[no];
            OnPropertyChanged("KnobsTopLeftsIsOn");
            if (Main.TestModeEnabled)
            {
                Main.SendMessage(MidiMessageType.NoteOn, knobID, Convert.ToInt32(KnobsTopLeftsIsOn[no]), 0, ID);
            }
        }

        public void ToggleKnobsTopRightsIsOn(int no, byte knobID)
        {
            KnobsTopRightsIsOn[no] = !KnobsTopRightsIsOn[no];
            OnPropertyChanged("KnobsTopRightsIsOn");
            if (Main.TestModeEnabled)
            {
                Main.SendMessage(MidiMessageType.NoteOn, knobID, Convert.ToInt32(KnobsTopRightsIsOn[no]), 0, ID);
            }
        }

        public void ToggleKnobsLowerLeftsIsOn(int no, byte knobID)
        {
            KnobsLowerLeftsIsOn[no] = !KnobsLowerLeftsIsOn[no];
            OnPropertyChanged("KnobsLowerLeftsIsOn");
            if (Main.TestModeEnabled)
            {
                Main.SendMessage(MidiMessageType.NoteOn, knobID, Convert.ToInt32(KnobsLowerLeftsIsOn[no]), 0, ID);
            }
        }
        #endregion


        /// <summary>
        /// Sends command 0x20 0x0C with the unit addressed as ID + 1. The last byte is 1 with
        /// calibration values and 0 without.
        /// </summary>
        public void StartFaderCalibration(bool withCalibrationValues)
        {
            Main.SendCommand(new byte[] { 0x20, 0x0C, (byte)(ID + 1), (byte)(withCalibrationValues ? 1 : 0) }, false);
        }

        /// <summary>
        /// The sbyte is reinterpreted as its two's-complement byte, so -3 is sent as 253.
        /// </summary>
        public void SetFaderCalibration(byte FaderNo, sbyte val)
        {
            SetFaderCalibration(FaderNo, (byte)val);
        }

        /// <summary>
        /// FaderNo is 1-based here and is sent 0-based, after command 0x1C and the ID + 1 address.
        /// </summary>
        public void SetFaderCalibration(byte FaderNo, byte val)
        {
            Main.SendCommand(new byte[] { 0x20, 0x1c, (byte)(ID + 1), (byte)(FaderNo - 1), val }, false);
        }

        /// <summary>
        /// Uses the same 0x0C command as StartFaderCalibration; the final byte 2 sets it apart from
        /// Start's 0 or 1.
        /// </summary>
        public void GetFaderCalibration()
        {
            Main.SendCommand(new byte[] { 0x20, 0x0C, (byte)(ID + 1), 0x02 }, false);
        }

        public void SaveFaderCalibration()
        {
            Main.SendCommand(new byte[] { 0x20, 0x2C, (byte)(ID + 1) }, false);
        }

        /// <summary>
        /// Unlike the position setters, the touch setters neither check for an unchanged value nor
        /// send anything; they only raise PropertyChanged.
        /// </summary>
        public bool Fader1IsTouched
        {
            get { return _Fader1IsTouched; }
            set { _Fader1IsTouched = value; OnPropertyChanged("Fader1IsTouched"); }
        }

        public bool Fader2IsTouched
        {
            get { return _Fader2IsTouched; }
            set { _Fader2IsTouched = value; OnPropertyChanged("Fader2IsTouched"); }
        }

        public bool Fader3IsTouched
        {
            get { return _Fader3IsTouched; }
            set { _Fader3IsTouched = value; OnPropertyChanged("Fader3IsTouched"); }
        }

        public bool Fader4IsTouched
        {
            get { return _Fader4IsTouched; }
            set { _Fader4IsTouched = value; OnPropertyChanged("Fader4IsTouched"); }
        }

        public bool Fader5IsTouched
        {
            get { return _Fader5IsTouched; }
            set { _Fader5IsTouched = value; OnPropertyChanged("Fader5IsTouched"); }
        }

        public bool Fader6IsTouched
        {
            get { return _Fader6IsTouched; }
            set { _Fader6IsTouched = value; OnPropertyChanged("Fader6IsTouched"); }
        }

        public bool Fader7IsTouched
        {
            get { return _Fader7IsTouched; }
            set { _Fader7IsTouched = value; OnPropertyChanged("Fader7IsTouched"); }
        }

        public bool Fader8IsTouched
        {
            get { return _Fader8IsTouched; }
            set { _Fader8IsTouched = value; OnPropertyChanged("Fader8IsTouched"); }
        }
    }
}
