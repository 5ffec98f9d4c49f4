/*
 * Models one D700F channel unit: eight faders, eight LED-ring encoders and a display. The
 * constructor builds sixteen encoder elements: eight with rings, IDs 20–27, and eight unringed
 * pressed-rotation variants, IDs 32–39. It also builds the virtual encoder sets and subscribes to
 * the main unit's MIDI stream. Color and calibration commands go out through the owning D700 with
 * the extension number ID + 1. Every unit gets every MIDI message and keeps only those on its own
 * cable, updating fader position, touch state, test-mode knob toggles and encoder values.
 */
using System.Windows.Media;
using ObbeNor.Resources;

namespace ObbeNor;

public class D700F : DxxxF
{
    /// <summary>
    /// Every extension and the transport subscribe to the same event, so the filtering in
    /// Main_MidiMessageReceived is what separates the units.
    /// </summary>
    public D700F(Dxxx Main, int ID) : base(Main, ID)
    {
        DeviceSerial = "D700F";
        Display = new D700S(Main, this);
        CreateRingList();
        Main.MidiMessageReceived += Main_MidiMessageReceived;
    }
    private void CreateRingList()
    {
        // Indexes 0–7 are the ringed channel encoders. Indexes 8–15 are their pressed-rotation
        // variants, which can be enabled and may be missing on the hardware.
        Encoders = new LedRingElement[16];
        Encoders[0] = new LedRingElement(20, this)
        {
            ReadableName = $"{Texts.sChannel} 1",
            GroupeName = Texts.sChannel,
            HasLedRing = true,
            MaybeNotAvailable = false
        };
        Encoders[1] = new LedRingElement(21, this)
        {
            ReadableName = $"{Texts.sChannel} 2",
            GroupeName = Texts.sChannel,
            HasLedRing = true,
            MaybeNotAvailable = false
        };
        Encoders[2] = new LedRingElement(22, this)
        {
            ReadableName = $"{Texts.sChannel} 3",
            GroupeName = Texts.sChannel,
            HasLedRing = true,
            MaybeNotAvailable = false
        };
        Encoders[3] = new LedRingElement(23, this)
        {
            ReadableName = $"{Texts.sChannel} 4",
            GroupeName = Texts.sChannel,
            HasLedRing = true,
            MaybeNotAvailable = false
        };
        Encoders[4] = new LedRingElement(24, this)
        {
            ReadableName = $"{Texts.sChannel} 5",
            GroupeName = Texts.sChannel,
            HasLedRing = true,
            MaybeNotAvailable = false
        };
        Encoders[5] = new LedRingElement(25, this)
        {
            ReadableName = $"{Texts.sChannel} 6",
            GroupeName = Texts.sChannel,
            HasLedRing = true,
            MaybeNotAvailable = false
        };
        Encoders[6] = new LedRingElement(26, this)
        {
            ReadableName = $"{Texts.sChannel} 7",
            GroupeName = Texts.sChannel,
            HasLedRing = true,
            MaybeNotAvailable = false
        };
        Encoders[7] = new LedRingElement(27, this)
        {
            ReadableName = $"{Texts.sChannel} 8",
            GroupeName = Texts.sChannel,
            HasLedRing = true,
            MaybeNotAvailable = false
        };

        string msgForEncPushed = $"{Texts.sChannel} ({Texts.sRotate} {Texts.tEncoderPressed})";
        Encoders[8] = new LedRingElement(32, this)
        {
            ReadableName = $"{Texts.sChannel} 1",
            GroupeName = msgForEncPushed,
            HasLedRing = false,
            CanBeEnabled = true,
            MaybeNotAvailable = true
        };
        Encoders[9] = new LedRingElement(33, this)
        {
            ReadableName = $"{Texts.sChannel} 2",
            GroupeName = msgForEncPushed,
            HasLedRing = false,
            CanBeEnabled = true,
            MaybeNotAvailable = true
        };
        Encoders[10] = new LedRingElement(34, this)
        {
            ReadableName = $"{Texts.sChannel} 3",
            GroupeName = msgForEncPushed,
            HasLedRing = false,
            CanBeEnabled = true,
            MaybeNotAvailable = true
        };
        Encoders[11] = new LedRingElement(35, this)
        {
            ReadableName = $"{Texts.sChannel} 4",
            GroupeName = msgForEncPushed,
            HasLedRing = false,
            CanBeEnabled = true,
            MaybeNotAvailable = true
        };
        Encoders[12] = new LedRingElement(36, this)
        {
            ReadableName = $"{Texts.sChannel} 5",
            GroupeName = msgForEncPushed,
            HasLedRing = false,
            CanBeEnabled = true,
            MaybeNotAvailable = true
        };
        Encoders[13] = new LedRingElement(37, this)
        {
            ReadableName = $"{Texts.sChannel} 6",
            GroupeName = msgForEncPushed,
            HasLedRing = false,
            CanBeEnabled = true,
            MaybeNotAvailable = true
        };
        Encoders[14] = new LedRingElement(38, this)
        {
            ReadableName = $"{Texts.sChannel} 7",
            GroupeName = msgForEncPushed,
            HasLedRing = false,
            CanBeEnabled = true,
            MaybeNotAvailable = true
        };
        Encoders[15] = new LedRingElement(39, this)
        {
            ReadableName = $"{Texts.sChannel} 8",
            GroupeName = msgForEncPushed,
            HasLedRing = false,
            CanBeEnabled = true,
            MaybeNotAvailable = true
        };

        // The physical set stays active until ChangeCurrentEncoderAssignmentMode selects a virtual
        // one.
        CurrentlyActiveEncoders = Encoders;

        // Every virtual set gets eight new elements that reuse InternalIDs 20–27. Being separate
        // objects, they keep their own values apart from Encoders and from each other.
        for (int ex = 0; ex < VirtualEncoders.Length; ex++)
        {
            VirtualEncoders[ex] = new LedRingElement[8]; 
            for (int i = 0; i <  VirtualEncoders[ex].Length; i++)
            {
                VirtualEncoders[ex][i] =
                      new LedRingElement(Encoders[i].InternalID, this)
                      {
                          HasLedRing = true
                      };
            }
        }
    }

    /// <summary>
    /// Main must be a D700, or the as-cast yields null. The unit with ID 0 is addressed as
    /// extension 1.
    /// </summary>
    public void UpdateColor(byte ringID, Color col)
    {
        (Main as D700).UpdateColor(col, ringID, (byte)(ID + 1));
    }

    /// <summary>
    /// Casting sbyte to byte keeps the two's-complement bits, so an offset of -3 is sent as 253.
    /// </summary>
    public void UpdateColorCalibration(byte ringID,
      sbyte rVal, sbyte gVal, sbyte bVal)
    {
        Main.SendCommand([10, 0xb7,
          (byte)(ID+1), ringID, (byte) rVal, (byte)gVal, (byte)bVal]);
    }

    /// <summary>
    /// The last byte of this 0xb8 command selects the action: 0 here, 1 in GetEncoderCalibration
    /// and 2 in ReloadEncoderCalibration.
    /// </summary>
    public void SaveColorCalibration()
    {
        Main.SendCommand([10, 0xb8,
          (byte)(ID + 1), 0]);
    }

    public void GetEncoderCalibration()
    {
        Main.SendCommand([10, 0xb8,
          (byte)(ID + 1), 1]);
    }

    public void ReloadEncoderCalibration()
    {
        Main.SendCommand([10, 0xb8,
          (byte)(ID + 1), 2]);
    }

    private void Main_MidiMessageReceived(MidiMessage msg)
    {
        if (Device.ThisAppIsConnector)
        {
            return;
        }

        // Channels 8–15 are handled only by an instance with ThisIsAcutallyTNotF set.
        if (msg.Channel >= 8)
        {
            if (!ThisIsAcutallyTNotF)
            {
                return;
            }
        }

        // A unit accepts cable ID or ID + 8, for example 2 and 10 for ID 2. An instance with
        // ThisIsAcutallyTNotF set also accepts cable 0.
        if (msg.Cable != ID && msg.Cable != ID + 8)
        {
            if (msg.Cable != 0 || !ThisIsAcutallyTNotF)
            {
                return;
            }
        }

        bool fromTransport = msg.Cable >= 8;

        if (msg.Type == MidiMessageType.PitchBend)
        {
            // Channels 8–15 are folded onto faders 0–7 for an instance with ThisIsAcutallyTNotF
            // set.
            int channelUse = msg.Channel;
            if (ThisIsAcutallyTNotF && channelUse >= 8)
            {
                channelUse -= 8;
            }

            // The 14-bit pitch-bend value (Data2 high, Data1 low) is divided by 4. Data2 64 with
            // Data1 0 gives 8192 / 4 = 2048, and the maximum 16383 gives 4095.
            int pos = (msg.Data2 * 128 + msg.Data1) / 4;
            if (pos >= 4096 || pos <= -1 || channelUse > 7)
            {
                return;
            }

            SetFaderPos(channelUse, pos, fromTransport);
        }
        else if (msg.Type == MidiMessageType.NoteOn)
        {
            // Notes 0x30–0x37 are the touch sensors of faders 1–8. A value of 2 means touched; any
            // other value means released.
            if (msg.Data1 == 0x30)
            {
                Fader1IsTouched = msg.Data2 == 2;
            }
            else if (msg.Data1 == 0x31)
            {
                Fader2IsTouched = msg.Data2 == 2;
            }
            else if (msg.Data1 == 0x32)
            {
                Fader3IsTouched = msg.Data2 == 2;
            }
            else if (msg.Data1 == 0x33)
            {
                Fader4IsTouched = msg.Data2 == 2;
            }
            else if (msg.Data1 == 0x34)
            {
                Fader5IsTouched = msg.Data2 == 2;
            }
            else if (msg.Data1 == 0x35)
            {
                Fader6IsTouched = msg.Data2 == 2;
            }
            else if (msg.Data1 == 0x36)
            {
                Fader7IsTouched = msg.Data2 == 2;
            }
            else if (msg.Data1 == 0x37)
            {
                Fader8IsTouched = msg.Data2 == 2;
            }
            else if (msg.Data2 == 2)//knob pressed
            {
                if (Main.TestModeEnabled)
                {
                    switch (msg.Data1)
                    {
                        case 0x10:
                            ToggleKnobsTopRightsIsOn(0, 173);
                            break;
                        case 0x11:
                            ToggleKnobsTopRightsIsOn(1, 161);
                            break;
                        case 0x12:
                            ToggleKnobsTopRightsIsOn(2, 167);
                            break;
                        case 0x13:
                            ToggleKnobsTopRightsIsOn(3, 168);
                            break;
                        case 0x14:
                            ToggleKnobsTopRightsIsOn(4, 189);
                            break;
                        case 0x15:
                            ToggleKnobsTopRightsIsOn(5, 178);
                            break;
                        case 0x16:
                            ToggleKnobsTopRightsIsOn(6, 183);
                            break;
                        case 0x17:
                            ToggleKnobsTopRightsIsOn(7, 184);
                            break;
                        case 0x08:
                            ToggleKnobsTopLeftsIsOn(0, 172);
                            break;
                        case 0x09:
                            ToggleKnobsTopLeftsIsOn(1, 160);
                            break;
                        case 0x0A:
                            ToggleKnobsTopLeftsIsOn(2, 166);
                            break;
                        case 0x0B:
                            ToggleKnobsTopLeftsIsOn(3, 169);
                            break;
                        case 0x0C:
                            ToggleKnobsTopLeftsIsOn(4, 188);
                            break;
                        case 0x0D:
                            ToggleKnobsTopLeftsIsOn(5, 176);
                            break;
                        case 0x0E:
                            ToggleKnobsTopLeftsIsOn(6, 182);
                            break;
                        case 0x0F:
                            ToggleKnobsTopLeftsIsOn(7, 185);
                            break;
                        case 0x00:
                            ToggleKnobsLowerLeftsIsOn(0, 174);
                            break;
                        case 0x01:
                            ToggleKnobsLowerLeftsIsOn(1, 162);
                            break;
                        case 0x02:
                            ToggleKnobsLowerLeftsIsOn(2, 164);
                            break;
                        case 0x03:
                            ToggleKnobsLowerLeftsIsOn(3, 171);
                            break;
                        case 0x04:
                            ToggleKnobsLowerLeftsIsOn(4, 190);
                            break;
                        case 0x05:
                            ToggleKnobsLowerLeftsIsOn(5, 177);
                            break;
                        case 0x06:
                            ToggleKnobsLowerLeftsIsOn(6, 180);
                            break;
                        case 0x07:
                            ToggleKnobsLowerLeftsIsOn(7, 187);
                            break;
                        case 0x18:
                            ToggleKnobsLowerRightsIsOn(0, 175);
                            break;
                        case 0x19:
                            ToggleKnobsLowerRightsIsOn(1, 163);
                            break;
                        case 0x1A:
                            ToggleKnobsLowerRightsIsOn(2, 165);
                            break;
                        case 0x1B:
                            ToggleKnobsLowerRightsIsOn(3, 170);
                            break;
                        case 0x1C:
                            ToggleKnobsLowerRightsIsOn(4, 191);
                            break;
                        case 0x1D:
                            ToggleKnobsLowerRightsIsOn(5, 179);
                            break;
                        case 0x1E:
                            ToggleKnobsLowerRightsIsOn(6, 181);
                            break;
                        case 0x1F:
                            ToggleKnobsLowerRightsIsOn(7, 186);
                            break;
                    }
                }
            }
        }
        else if (msg.Type == MidiMessageType.Controller)
        {
            // Controllers 20–27 add the decoded relative step to the physical encoder with that
            // ID, even when a virtual set is active. Single needs exactly one match, and Encoders
            // holds each of these IDs once.
            if (msg.Data1 == 20)
            {
                Encoders.Single(x => x.InternalID == 20).CurrentValueAsMidi
                  += Funcs.DecodeEncoder(msg.Data2);
            }
            else if (msg.Data1 == 21)
            {
                Encoders.Single(x => x.InternalID == 21).CurrentValueAsMidi
                += Funcs.DecodeEncoder(msg.Data2);
            }
            else if (msg.Data1 == 22)
            {
                Encoders.Single(x => x.InternalID == 22).CurrentValueAsMidi
                += Funcs.DecodeEncoder(msg.Data2);
            }
            else if (msg.Data1 == 23)
            {
                Encoders.Single(x => x.InternalID == 23).CurrentValueAsMidi
                += Funcs.DecodeEncoder(msg.Data2);
            }
            else if (msg.Data1 == 24)
            {
                Encoders.Single(x => x.InternalID == 24).CurrentValueAsMidi
                += Funcs.DecodeEncoder(msg.Data2);
            }
            else if (msg.Data1 == 25)
            {
                Encoders.Single(x => x.InternalID == 25).CurrentValueAsMidi
                += Funcs.DecodeEncoder(msg.Data2);
            }
            else if (msg.Data1 == 26)
            {
                Encoders.Single(x => x.InternalID == 26).CurrentValueAsMidi
                += Funcs.DecodeEncoder(msg.Data2);
            }
            else if (msg.Data1 == 27)
            {
                Encoders.Single(x => x.InternalID == 27).CurrentValueAsMidi
                += Funcs.DecodeEncoder(msg.Data2);
            }
        }
    }
    /// <summary>
    /// Raises change notifications for the four knob-state arrays, so bindings read them again
    /// after several entries have changed.
    /// </summary>
    public void RefreshAllButtonStates()
    {
        OnPropertyChanged("KnobsTopLeftsIsOn");
        OnPropertyChanged("KnobsTopRightsIsOn");
        OnPropertyChanged("KnobsLowerLeftsIsOn");
        OnPropertyChanged("KnobsLowerRightsIsOn");
    }
}
