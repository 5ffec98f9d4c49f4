/*
 * Models the D700 transport section: a display, two unringed encoders with IDs 3 and 4, and a set
 * of button-state properties. It sends its color through the main unit and adds decoded encoder
 * steps from incoming controller messages.
 */
using System.Windows.Media;
using ObbeNor.Resources;

namespace ObbeNor;

public class D700T : DxxxT
{
    public D700T(Dxxx Main, int ID = 0) : base(Main, ID)
    {
        DeviceSerial = "D700T";
        Display = new D700S(Main, this);
        CreateRingList();
        Main.MidiMessageReceived += Main_MidiMessageReceived;
    }
    /// <summary>
    /// These are plain auto-properties, so setting them raises no change notification.
    /// </summary>
    public ButtonState SkipBack { get; set; }
    public ButtonState SkipForward { get; set; }
    public ButtonState Loop { get; set; }
    public ButtonState Metronome { get; set; }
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
    public void UpdateColor(Color col)
    {
        // The extension and ring bytes are both 0, which places the transport apart from D700F
        // units, whose extension numbers start at 1.
        Main.SendCommand([10, 0xb6, 0, 0, col.R, col.G, col.B]);
    }

    private void Main_MidiMessageReceived(MidiMessage msg)
    {
        if (Device.ThisAppIsConnector)
        {
            return;
        }

        // No cable or channel filter applies here, so controller 3 or 4 from any unit changes
        // these encoders.
        if (msg.Type == MidiMessageType.Controller)
        {
            if (msg.Data1 == 3)
            {
                Encoders.Single(x => x.InternalID == 3).CurrentValueAsMidi +=
                  Funcs.DecodeEncoder(msg.Data2);
            }
            else if (msg.Data1 == 4)
            {
                Encoders.Single(x => x.InternalID == 4).CurrentValueAsMidi +=
                  Funcs.DecodeEncoder(msg.Data2);
            }
        }
    }
    private void CreateRingList()
    {
        // Index 0, ID 3, is the plain rotation. Index 1, ID 4, is the pressed-rotation variant,
        // which can be enabled.
        Encoders = new LedRingElement[2];
        Encoders[0] = new LedRingElement(3, this)
        {
            ReadableName = "Vol",
            GroupeName = Texts.sMisc,
            HasLedRing = false,
            MaybeNotAvailable = true
        };
        string msgForEncPushed = $"{Texts.sMisc} ({Texts.sRotate} {Texts.tEncoderPressed})";
        Encoders[1] = new LedRingElement(4, this)
        {
            ReadableName = $"Vol {Texts.sDown}",
            GroupeName = msgForEncPushed,
            CanBeEnabled = true,
            HasLedRing = false,
            MaybeNotAvailable = true
        };
        CurrentlyActiveEncoders = Encoders;
    }
}
