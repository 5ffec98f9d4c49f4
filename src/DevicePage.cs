/*
 * Base page for device views; ShowDemoMode does nothing unless overridden.
 */
using System.Windows.Controls;

namespace ObbeNor
{
    public class DevicePage : Page
    {
        public virtual void ShowDemoMode(bool isOn)
        {
            // hier passiert nichts
        }
    }
}
