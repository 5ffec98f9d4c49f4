/*
 * One preset slot of the device. Its name is kept twice: as Name for the UI and as EncodedName,
 * the bytes stored in the device's preset-name bank. EncodedName holds 60 bytes, the stride of the
 * D400 names bank, which also fits the D700's 64: byte 0 is the name's length and the characters
 * follow as printable ASCII, one byte each. A length that cannot be, such as the 0xFF of an erased
 * bank, reads as an empty name.
 */
using System.ComponentModel;

namespace ObbeNor
{
    public class PresetElement : INotifyPropertyChanged
    {
        private const int EncodedNameLength = 60;

        private string _Name = "";
        private bool _IsDefault;

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string name)
        {
            var handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }

        public int ID { get; set; }

        public byte[] EncodedName = new byte[EncodedNameLength];

        public string Name
        {
            get { return _Name; }
            private set
            {
                _Name = value;
                OnPropertyChanged("Name");
            }
        }

        public bool IsDefault
        {
            get { return _IsDefault; }
            set
            {
                _IsDefault = value;
                OnPropertyChanged("IsDefault");
            }
        }

        /// <summary>
        /// Takes a name of up to 59 printable ASCII characters and writes it into EncodedName.
        /// Any other name returns false and leaves both Name and EncodedName as they were.
        /// </summary>
        public bool SetName(string name)
        {
            if (name == null || name.Length > EncodedNameLength - 1)
                return false;

            foreach (char c in name)
            {
                if (c < 0x20 || c > 0x7E)
                    return false;
            }

            byte[] encoded = new byte[EncodedNameLength];
            encoded[0] = (byte)name.Length;
            for (int i = 0; i < name.Length; i++)
                encoded[i + 1] = (byte)name[i];

            EncodedName = encoded;
            Name = name;
            return true;
        }

        /// <summary>
        /// Called after the device's bytes were copied into EncodedName; reads Name back from
        /// them.
        /// </summary>
        public void EncodedNameChanged()
        {
            int length = EncodedName[0];
            if (length > EncodedNameLength - 1)
                length = 0;

            char[] chars = new char[length];
            for (int i = 0; i < length; i++)
                chars[i] = (char)EncodedName[i + 1];

            Name = new string(chars);
        }
    }
}
