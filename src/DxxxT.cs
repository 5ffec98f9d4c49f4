/*
 * Encoder unit with a display. RefreshEncoders sends each active encoder whose value changed, or
 * all of them with refreshAll, as a Controller message scaled by 127 on channel 0, then records
 * the value as sent.
 */
namespace ObbeNor
{
    public class DxxxT : DxxxX
    {
        public DxxxS Display { get; set; }

        public DxxxT(Dxxx Main, int ID) : base(Main, ID)
        {

        }

        public void RefreshEncoders(bool refreshAll = false)
        {
            for (int i = 0; i < CurrentlyActiveEncoders.Length; i++)
            {
                if (refreshAll || CurrentlyActiveEncoders[i].CurrentValue != CurrentlyActiveEncoders[i].LastSentValue)
                {
                    Main.SendMessage(MidiMessageType.Controller, CurrentlyActiveEncoders[i].InternalID, (int)(CurrentlyActiveEncoders[i].CurrentValue * 127), 0, ID);
                    CurrentlyActiveEncoders[i].LastSentValue = CurrentlyActiveEncoders[i].CurrentValue;
                }
            }
        }
    }
}
