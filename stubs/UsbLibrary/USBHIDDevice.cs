/*
 * Stand-in for the outside UsbLibrary, which this project does not ship. It holds only the
 * members that Device and Dxxx call and hands the work to HidSharp: Initialize opens the HID
 * device with the given path and starts a read loop, SendData writes one output report, and
 * OnDeviceRemoved is raised when reading fails because the device went away. Reports are passed
 * whole, with the report ID as byte 0: SendData writes the caller's bytes as they are, padded with
 * zeros to the output report length that the Windows HID API needs, and each read report reaches
 * OnDataRecieved as it arrived.
 */
using System.IO;
using HidSharp;

namespace UsbLibrary
{
    public class DataRecievedEventArgs : EventArgs
    {
        public byte[] data;

        public DataRecievedEventArgs(byte[] data)
        {
            this.data = data;
        }
    }

    public class USBHIDDevice : IDisposable
    {
        private HidDevice device;
        private HidStream stream;

        public event EventHandler<DataRecievedEventArgs> OnDataRecieved;
        public event EventHandler OnDeviceRemoved;

        /// <summary>
        /// Throws when no HID device has this path or it cannot be opened.
        /// </summary>
        public void Initialize(string path)
        {
            device = DeviceList.Local.GetHidDevices().FirstOrDefault(d => d.DevicePath == path)
                ?? throw new IOException("No HID device at " + path);
            stream = device.Open();
            stream.ReadTimeout = Timeout.Infinite;
            var readStream = stream;
            new Thread(() => ReadLoop(readStream)) { IsBackground = true }.Start();
        }

        private void ReadLoop(HidStream readStream)
        {
            var report = new byte[device.GetMaxInputReportLength()];
            while (true)
            {
                int count;
                try
                {
                    count = readStream.Read(report, 0, report.Length);
                }
                catch (Exception)
                {
                    // A stream closed by Dispose is not a removal.
                    if (readStream == stream)
                        OnDeviceRemoved?.Invoke(this, EventArgs.Empty);
                    return;
                }
                if (count > 0)
                    OnDataRecieved?.Invoke(this, new DataRecievedEventArgs(report[..count]));
            }
        }

        public void SendData(byte[] data)
        {
            var report = new byte[Math.Max(device.GetMaxOutputReportLength(), data.Length)];
            data.CopyTo(report, 0);
            stream.Write(report);
        }

        public void Dispose()
        {
            var open = stream;
            stream = null;
            open?.Dispose();
        }
    }
}
