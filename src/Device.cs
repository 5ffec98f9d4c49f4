/*
 * Represents one USB HID device. It holds its path and its descriptive properties, raising
 * PropertyChanged so bindings refresh. ConnectToUsbDevice drops any earlier USBHIDDevice,
 * subscribes to its data and removal events, then initializes it with DevicePath, so DevicePath
 * must be set first. Incoming data is passed on through DataReceived. Removal sets IsAttached to
 * false, which raises Removed, and then clears DevicePath. Subclasses supply the behaviour of
 * SendMessage, Activate and Disable.
 */
using System;
using System.ComponentModel;
using UsbLibrary;

namespace ObbeNor
{
    public class Device : INotifyPropertyChanged
    {
        #region delegats and events

        public delegate void AttachedEventHandler(Device sender);
        public event AttachedEventHandler Attached;

        public delegate void RemovedEventHandler(Device sender);
        public event RemovedEventHandler Removed;

        public delegate void DataReceivedEventHandler(byte[] data);
        public event DataReceivedEventHandler DataReceived;

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region fields

        private string _DeviceSerial = "-";
        private string _DeviceVersion = "-";
        private bool _GotInfo;
        private bool _IsAttached;

        public USBHIDDevice usbDev;

        #endregion

        #region properties

        public string DeviceName { get; set; }

        public string DeviceManufacturer { get; set; }

        public string DeviceSerial
        {
            get { return _DeviceSerial; }
            set
            {
                // DeviceDescription is built from the serial, so it is notified as well.
                _DeviceSerial = value;
                OnPropertyChanged("DeviceSerial");
                OnPropertyChanged("DeviceDescription");
            }
        }

        public string DeviceVersion
        {
            get { return _DeviceVersion; }
            set
            {
                _DeviceVersion = value;
                OnPropertyChanged("DeviceVersion");
            }
        }

        public string ExtensionCount { get; set; }

        public string DevicePath { get; set; }

        public bool GotInfo
        {
            get { return _GotInfo; }
            set
            {
                _GotInfo = value;
                OnPropertyChanged("GotInfo");
            }
        }

        /// <summary>
        /// Static, so the value is shared by every Device instance and checked together with each
        /// device's own IsInUpdateMode.
        /// </summary>
        public static bool ThisAppIsConnector = false;

        public bool IsInUpdateMode = false;

        public bool IsAttached
        {
            get { return _IsAttached; }
            set
            {
                // Only a real change acts. Removed fires before the field changes, so its handlers
                // still read IsAttached as true; Attached fires after it, so its handlers read true.
                if (_IsAttached != value)
                {
                    if (value == false)
                    {
                        if (Removed != null)
                            Removed(this);
                    }
                     

                    _IsAttached = value;
                    if (value && Attached != null)
                        Attached(this);
                    OnPropertyChanged("IsAttached");

                    OnPropertyChanged("DeviceDescription");
                }
            }
        }

        public bool IsActivated = false;

        public bool HasFaderEncoders = false;


        public bool HasLEDVuMeters = false;

        #endregion

        private void usbDev_OnDataRecieved(object sender, DataRecievedEventArgs args)
        {
            // Incoming data is dropped only when the static connector flag and this device's
            // update mode are both set.
            if (ThisAppIsConnector && IsInUpdateMode)
                return;

            if (DataReceived != null)
                DataReceived(args.data);
        }

        public void Dispose()
        {
            DisposeUSBDev();
        }

        public string DeviceDescription
        {
            get
            {
                return "SN: " + DeviceSerial;
            }
        }

        protected void OnPropertyChanged(string name)
        {
            // Copies the handler first, so an unsubscribe between the null check and the call
            // cannot leave it null.
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }

        public virtual void Disable()
        {
            Dispose();
        }

        /// <summary>
        /// Does nothing here; subclasses override it to send.
        /// </summary>
        public virtual void SendMessage(MidiMessageType msgType, int val1, int val2, int channel = 0, int cable = 0)
        {
            //hier passiert nichts
        }

        public virtual void Activate()
        {
            IsActivated = true;
        }

        /// <summary>
        /// Unhooks the handlers before disposing, so the old device no longer calls into this
        /// object. Each step has its own try, so a failure while unhooking still lets Dispose run;
        /// errors are swallowed.
        /// </summary>
        private void DisposeUSBDev()
        {
            try
            {
                if (usbDev != null)
                {
                    usbDev.OnDataRecieved -= usbDev_OnDataRecieved;
                    usbDev.OnDeviceRemoved -= UsbDev_OnDeviceRemoved;
                }
            }
            catch
            {
            }
            
            try
            {
                if (usbDev != null)
                {
                    usbDev.Dispose();
                }
                
            }
            catch
            {
            }
        }

        public void ConnectToUsbDevice()
        {
            // Releases any previous connection, so repeated calls do not stack event
            // subscriptions.
            DisposeUSBDev();

            usbDev = new USBHIDDevice();


            usbDev.OnDataRecieved += usbDev_OnDataRecieved;
            usbDev.OnDeviceRemoved += UsbDev_OnDeviceRemoved;

            usbDev.Initialize(DevicePath);
            IsAttached = true;
        }

        private void UsbDev_OnDeviceRemoved(object sender, EventArgs e)
        {
            IsAttached = false;
            // Clearing the path means a reconnect needs DevicePath set again.
            DevicePath = "";
        }
    }
}
