/*
 * One encoder with its LED ring. CurrentValue runs from 0 to 1; CurrentValueAsMidi shows it as 0
 * to 127, so a relative step can be added to it. A changed value is pushed to the device through
 * its unit's RefreshEncoders, which sends every active encoder whose value differs from
 * LastSentValue. _CurrentValue sets the value without notifying or sending.
 */
using System.ComponentModel;

namespace ObbeNor
{
    public class LedRingElement : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string name)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }

        private readonly DxxxX unit;

        public int InternalID { get; }
        public string ReadableName { get; set; }
        public string GroupeName { get; set; }
        public bool HasLedRing { get; set; }
        public bool CanBeEnabled { get; set; }
        public bool MaybeNotAvailable { get; set; }
        public bool LEDRingModeOverwriteIsPan { get; set; }

        public double _CurrentValue;
        public double LastSentValue = -1;

        public LedRingElement(int InternalID, DxxxX unit)
        {
            this.InternalID = InternalID;
            this.unit = unit;
        }

        /// <summary>
        /// Values outside 0 to 1 are clamped to the nearer end.
        /// </summary>
        public double CurrentValue
        {
            get { return _CurrentValue; }
            set
            {
                _CurrentValue = Math.Clamp(value, 0, 1);
                OnPropertyChanged("CurrentValue");
                OnPropertyChanged("CurrentValueAsMidi");

                if (unit is DxxxF fader)
                    fader.RefreshEncoders();
                else if (unit is DxxxT transport)
                    transport.RefreshEncoders();
            }
        }

        public int CurrentValueAsMidi
        {
            get { return (int)Math.Round(CurrentValue * 127); }
            set { CurrentValue = value / 127.0; }
        }
    }
}
