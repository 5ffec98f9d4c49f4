/*
 * Base for each unit: it raises PropertyChanged for bindings, links the unit to its Dxxx through
 * Main, and holds its ID and encoder sets. IsConnected reports real changes to Main and to
 * listeners, and the serial number is assembled one character at a time.
 */
using System.ComponentModel;

namespace ObbeNor
{
    public class DxxxX : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged(string name)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }

        public Dxxx Main;
        public int ID;
        public LedRingElement[] Encoders;
        public LedRingElement[][] VirtualEncoders = new LedRingElement[4][];
        public LedRingElement[] CurrentlyActiveEncoders;

        #region PROPERTY
        private bool _IsConnected;
        public bool IsConnected
        {
            get { return _IsConnected; }
            set
            {
                if (_IsConnected == value)
                {
                    return;
                }
                _IsConnected = value;
                // Main is told before bound listeners are notified.
                Main.OnConnectedSlaveChanged(this);
                OnPropertyChanged("IsConnected");
            }
        }

        private string _DeviceSerial = "-";
        private char[] RawSerial = new char[] { ' ', ' ', ' ', ' ', ' ', ' ', ' ', ' ', ' ', ' ', ' ', ' ' };

        public string DeviceSerial
        {
            get { return _DeviceSerial; }
            set
            {
                _DeviceSerial = value;
                OnPropertyChanged("DeviceSerial");
            }
        }

        /// <summary>
        /// Inserts a dot after the first digit, so 123 shows as 1.23, and 0 shows as "-".
        /// </summary>
        public string DeviceVersion
        {
            get
            {
                if (DeviceVersionAsNo == 0)
                {
                    return "-";
                }
                return DeviceVersionAsNo.ToString().Insert(1, ".");
            }
        }

        private int _DeviceVersionAsNo = 0;
        public int DeviceVersionAsNo
        {
            get { return _DeviceVersionAsNo; }
            set
            {
                _DeviceVersionAsNo = value;
                OnPropertyChanged("DeviceVersion");
                OnPropertyChanged("DeviceVersionAsNo");
            }
        }
        #endregion

        public DxxxX(Dxxx Main, int ID)
        {
            this.Main = Main;
            this.ID = ID;
            // _IsConnected already starts false, so this assignment returns early and Main is not
            // notified during construction.
            IsConnected = false;
        }


        /// <summary>
        /// pos is 1-based within the 12-character buffer. DeviceSerial is set only once the first
        /// character is 'D' and no spaces remain, so a partly received serial is never published.
        /// </summary>
        public void SerialElementReceived(int pos, char txt)
        {
            RawSerial[pos - 1] = txt;
            if (RawSerial[0] != 'D')
            {
                return;
            }
            foreach (var e in RawSerial)
            {
                if (e == ' ')
                {
                    return;
                }
            }
            DeviceSerial = new string(RawSerial);
        }

        public virtual void ResetDevice() { }
    }
}
