/*
 * Holds one key's button and light settings in linked forms: a raw number, the matching entry of a
 * number list, and a chosen Mackie or HUI key. Setters write each other and raise change
 * notifications by property name. Choosing a protocol key writes its code into KnobValue or
 * LEDValue, which selects the list entry. UpdateMackieKeys and UpdateHUIKeys run the other way,
 * matching stored numbers against KeyShared's lists. MidiValListKnob and MidiValListLed must be
 * filled before any value is set.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace ObbeNor;

public class KeyElementBase : INotifyPropertyChanged
{
	private MidiListElement _KnobValueDmy;

	private MidiListElement _LEDValueDmy;

	private MackieKey _MackieKeyButton;

	private MackieKey _MackieKeyLed;

	private HUIKey _HUIKeyButton;

	private HUIKey _HUIKeyLed;

	private MidiProtocol _CurrentMidiProtocol;

	private MidiMessageTypeKnob _MessageType;

	private MidiMessageTypeKnob _MessageTypeLED;

	private bool _HasError;

	public int RawPosKnob;

	public int RawPosKnobOptions;

	public int RawPosLED;

	public event PropertyChangedEventHandler? PropertyChanged;

	/// <summary>
	/// Copies the handler to a local first, so a handler removed between the null check and the
	/// call cannot cause a null invocation.
	/// </summary>
	protected void OnPropertyChanged(string name)
	{
		PropertyChangedEventHandler? propertyChanged = this.PropertyChanged;
		if (propertyChanged != null)
		{
			propertyChanged(this, new PropertyChangedEventArgs(name));
		}
	}

	public List<MidiListElement> MidiValListKnob { get; set; }

	public List<MidiListElement> MidiValListLed { get; set; }

	private byte _KnobValue = 128;

	private byte _LEDValue = 128;

	/// <summary>
	/// Builds entries numbered 0 through 129, so 128 and 129 exist beside the 0–127 MIDI data
	/// values.
	/// </summary>
	internal static List<MidiListElement> GetMidiValueList()
	{
		List<MidiListElement> list = new List<MidiListElement>();
		for (byte b = 0; b < 130; b = (byte)(b + 1))
		{
			list.Add(new MidiListElement(b));
		}
		return list;
	}

	internal MidiMessageTypeKnob ConvertToMidiMessageTypeKnob(byte b)
	{
		// Only 8, 9 and 11 are cast to the enum; any other byte, such as 0 or 10, falls back to
		// NoteOn.
		return ((b < 8 || b > 9) && b != 11) ? MidiMessageTypeKnob.NoteOn : (MidiMessageTypeKnob)b;
	}

	public byte InternalID { get; set; }

	public byte KnobValue
	{
		get
		{
			return _KnobValue;
		}
		set
		{
			_KnobValue = value;
			// The raw value is kept as given, but anything above 128 shows as entry 129: 200 stays
			// in _KnobValue while the list shows 129. First throws if no entry matches.
			if (value > 128)
			{
				_KnobValueDmy = MidiValListKnob.First((MidiListElement x) => x.No == 129);
			}
			else
			{
				_KnobValueDmy = MidiValListKnob.First((MidiListElement x) => x.No == _KnobValue);
			}
			OnPropertyChanged("KnobValueDmy");
		}
	}

	public MidiListElement KnobValueDmy
	{
		get
		{
			return _KnobValueDmy;
		}
		set
		{
			_KnobValueDmy = value;
			// Picking an entry overwrites the raw value, so choosing 129 replaces a larger earlier
			// value.
			_KnobValue = value.No;
			OnPropertyChanged("KnobValueDmy");
		}
	}

	public byte LEDValue
	{
		get
		{
			return _LEDValue;
		}
		set
		{
			HasError = false;
			_LEDValue = (byte)Funcs.IsInRange(value, 0, 128, 128);
			// Goes through the LEDValueDmy setter, unlike KnobValue, so the notification comes
			// from there.
			LEDValueDmy = MidiValListLed.First((MidiListElement x) => x.No == _LEDValue);
		}
	}

	public MidiListElement LEDValueDmy
	{
		get
		{
			return _LEDValueDmy;
		}
		set
		{
			_LEDValueDmy = value;
			_LEDValue = value.No;
			OnPropertyChanged("LEDValueDmy");
		}
	}

	public void UpdateMackieKeys()
	{
		// Writes backing fields, not setters, so the lookup neither clears HasError nor writes
		// codes back into KnobValue and MessageType. Without a match on both code and type, entry
		// 1 is used, so the list needs two or more entries.
		if (KeyShared.lsMackieKeys.Any((MackieKey x) => x.CorrespondingMidiCode == KnobValue && x.CorrespondingMidiMessageType == MessageType))
		{
			_MackieKeyButton = KeyShared.lsMackieKeys.First((MackieKey x) => x.CorrespondingMidiCode == KnobValue && x.CorrespondingMidiMessageType == MessageType);
		}
		else
		{
			_MackieKeyButton = KeyShared.lsMackieKeys[1];
		}
		OnPropertyChanged("MackieKeyButton");
		if (KeyShared.lsMackieKeys.Any((MackieKey x) => x.CorrespondingMidiCode == LEDValue && x.CorrespondingMidiMessageType == MessageTypeLED))
		{
			_MackieKeyLed = KeyShared.lsMackieKeys.First((MackieKey x) => x.CorrespondingMidiCode == LEDValue && x.CorrespondingMidiMessageType == MessageTypeLED);
		}
		else
		{
			_MackieKeyLed = KeyShared.lsMackieKeys[1];
		}
		OnPropertyChanged("MackieKeyLed");
	}

	public void UpdateHUIKeys()
	{
		// Matches on Code alone and updates only the button; HUIKeyLed is left as it is.
		if (KeyShared.lsHUIKeys.Any((HUIKey x) => x.Code == KnobValue))
		{
			_HUIKeyButton = KeyShared.lsHUIKeys.First((HUIKey x) => x.Code == KnobValue);
		}
		else
		{
			_HUIKeyButton = KeyShared.lsHUIKeys[1];
		}
		OnPropertyChanged("HUIKeyButton");
	}

	public MackieKey MackieKeyButton
	{
		get
		{
			return _MackieKeyButton;
		}
		set
		{
			HasError = false;
			_MackieKeyButton = value;
			// Codes of 129 or more change only the selection. Otherwise MessageType is set first,
			// then KnobValue, which selects the list entry.
			if (value.CorrespondingMidiCode < 129)
			{
				MessageType = value.CorrespondingMidiMessageType;
				KnobValue = value.CorrespondingMidiCode;
			}
			OnPropertyChanged("MackieKeyButton");
		}
	}

	public MackieKey MackieKeyLed
	{
		get
		{
			return _MackieKeyLed;
		}
		set
		{
			HasError = false;
			_MackieKeyLed = value;
			if (value.CorrespondingMidiCode < 129)
			{
				MessageTypeLED = value.CorrespondingMidiMessageType;
				LEDValue = value.CorrespondingMidiCode;
			}
			OnPropertyChanged("MackieKeyLed");
		}
	}

	public HUIKey HUIKeyButton
	{
		get
		{
			return _HUIKeyButton;
		}
		set
		{
			HasError = false;
			_HUIKeyButton = value;
			// Writes the HUI code into KnobValue but leaves MessageType unchanged.
			KnobValue = value.Code;
			OnPropertyChanged("HUIKeyButton");
		}
	}

	public HUIKey HUIKeyLed
	{
		get
		{
			return _HUIKeyLed;
		}
		set
		{
			HasError = false;
			// Only records the choice; LEDValue and MessageTypeLED are untouched.
			_HUIKeyLed = value;
			OnPropertyChanged("HUIKeyLed");
		}
	}

	public MidiProtocol CurrentMidiProtocol
	{
		get
		{
			return _CurrentMidiProtocol;
		}
		set
		{
			_CurrentMidiProtocol = value;
			OnPropertyChanged("CurrentMidiProtocol");
		}
	}

	public MidiMessageTypeKnob MessageType
	{
		get
		{
			return _MessageType;
		}
		set
		{
			_MessageType = value;
			OnPropertyChanged("MessageType");
		}
	}

	public MidiMessageTypeKnob MessageTypeLED
	{
		get
		{
			return _MessageTypeLED;
		}
		set
		{
			_MessageTypeLED = value;
			OnPropertyChanged("MessageTypeLED");
		}
	}

	public string ReadableName { get; set; }

	public string GroupeName { get; set; }

	public bool HasLED { get; set; }

	public bool HasKnob { get; set; }

	public bool IsDoubleClick { get; set; }

	public bool? IsDoubleClickEnabled { get; set; }

	public bool MaybeNotAvailable { get; set; }

	public bool HasError
	{
		get
		{
			return _HasError;
		}
		set
		{
			_HasError = value;
			OnPropertyChanged("HasError");
		}
	}
}
public class MackieKey
{
	public byte CorrespondingMidiCode;

	public string DisplayName { get; set; }

	public MidiMessageTypeKnob CorrespondingMidiMessageType = MidiMessageTypeKnob.NoteOn;
}
public class HUIKey
{
	public string DisplayName { get; set; }

	public byte Code
	{
		get
		{
			// Zone fills the bits above the low three, No the low three: Zone 2 and No 5 give 16 |
			// 5 = 21. Assignments are discarded, so change Zone and No instead.
			return (byte)((Zone << 3) | No);
		}
		set
		{
		}
	}

	public byte Zone { get; set; }

	public byte No { get; set; }
}
public class MidiListElement : INotifyPropertyChanged
{
	private SolidColorBrush _Col = new SolidColorBrush(Colors.White);

	public event PropertyChangedEventHandler? PropertyChanged;

	public MidiListElement(byte No)
	{
		this.No = No;
	}

	protected void OnPropertyChanged(string name)
	{
		PropertyChangedEventHandler? propertyChanged = this.PropertyChanged;
		if (propertyChanged != null)
		{
			propertyChanged(this, new PropertyChangedEventArgs(name));
		}
	}

	public byte No { get; set; }

	public SolidColorBrush Col
	{
		get
		{
			return _Col;
		}
		set
		{
			_Col = value;
			// Raises a change so a bound list can recolor just this entry.
			OnPropertyChanged("Col");
		}
	}
}
