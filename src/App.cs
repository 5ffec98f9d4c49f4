/*
 * The program's start: "D400|D700 <hid-path>" on the command line creates that device, opens it
 * on the path and activates it, whose connection timer then runs the handshake and the MIDI
 * handling from the device's reports. One plain window shows the device's description and two
 * buttons that export the current preset to a file and import one back; closing it disables the
 * device and ends the program.
 */
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using ObbeNor.Resources;

namespace ObbeNor
{
    public class App : Application
    {
        [STAThread]
        public static void Main()
        {
            new App().Run();
        }

        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);

            Dxxx device = e.Args.Length != 2 ? null : e.Args[0] switch
            {
                "D400" => new D400(),
                "D700" => new D700(),
                _ => null
            };

            try
            {
                if (device == null)
                    throw new ArgumentException();
                device.DevicePath = e.Args[1];
                device.ConnectToUsbDevice();
            }
            catch (Exception ex) when (ex is ArgumentException || ex is IOException)
            {
                MessageBox.Show("Usage: ObbeNor D400|D700 <hid-path>");
                Shutdown();
                return;
            }

            device.Activate();

            var presetHandler = new DxxxImportExportPresetHandler(device);
            var exportButton = new Button { Content = Texts.tOptionsPdDlgExport };
            exportButton.Click += (sender, args) => presetHandler.Export();
            var importButton = new Button { Content = Texts.tOptionsPdDlgImport };
            importButton.Click += (sender, args) => presetHandler.Import();

            var window = new Window();
            var buttons = new StackPanel();
            buttons.Children.Add(exportButton);
            buttons.Children.Add(importButton);
            window.Content = buttons;
            window.SetBinding(Window.TitleProperty, new Binding("DeviceDescription") { Source = device });
            window.Closed += (sender, args) =>
            {
                device.Disable();
                Shutdown();
            };
            window.Show();
        }
    }
}
