/*
 * Holds byte constants shared by all controller models: LED ring display modes, encoder send
 * modes, and a fixed set of channel-strip, transport, bank and function-key numbers under the
 * IDMackie prefix. The class is partial. The model files add nested classes (D400Consts,
 * D700Consts) to the same DeviceConsts type, so every table is reached through DeviceConsts. All
 * values are compile-time consts, so other assemblies embed them at build time, and a changed
 * value only reaches them once they are rebuilt.
 */
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;


namespace ObbeNor
{
	//BASE-Definitions. Mainly for visibility purposes. Do not change.
	public partial class DeviceConsts
	{
		//Base-Options (Name it "Led-Ring-Mode" in GUI)
		public const byte LedRingOptionHalfStepNormal = 1;
		/// <summary>
		/// With the line above, modes 1 to 6 form half/full pairs. The odd value of each pair is
		/// the half-step variant and the next even value is the full-step one, e.g. 3 and 4 for
		/// pan.
		/// </summary>
		public const byte LedRingOptionFullStepNormal = 2;

		public const byte LedRingOptionHalfStepPan = 3;
		public const byte LedRingOptionFullStepPan = 4;

		public const byte LedRingOptionHalfStepWidth = 5;
		public const byte LedRingOptionFullStepWidth = 6;

		public const byte LedRingOptionFullStepNormalNoValAdjust = 7;    //Values 0-127 lead to half ring
		public const byte LedRingOptionFullStepPanNoValAdjust = 8;       //Values 0-127 lead to half ring

		public const byte LedRingOptionHUI = 9;                          //Actually only adds CCset to LedRingOptionFullStepNormal
		public const byte LedRingOptionMackie = 10;                      //Actually only adds CCset to LedRingOptionHalfStepPan

		/// <summary>
		/// Ring modes run 1 to 11 with no 0, so a zero byte matches none of them.
		/// </summary>
		public const byte LedRingOptionHalfStepPanWide = 11;

		

		//***********************
		//*** Base encoder option (Name it "Send" in GUI)
		public const byte EncoderSendModeNormal = 1;         //Relative send (default CC mode)
		/// <summary>
		/// Send modes run 1 to 4, and as with the ring modes, 0 is not among them.
		/// </summary>
		public const byte EncoderSendModeMackie = 2;         //Classic Mackie / HUI mode
		public const byte EncoderSendModeAbsolut = 3;        //Absolut send
		public const byte EncoderSendModeMackieInv = 4;      //Inverted Mackie / HUI



		//***********************
		//*** Mackie IDs
		public const byte IDMackieRec1 = 0;
		/// <summary>
		/// Channel-strip rows use blocks of eight: Rec 0-7, Solo 8-15, Mute 16-23, Select 24-31,
		/// VSelect 32-39. The ID for strip n of a row is its base plus n minus 1, e.g. Mute3 = 16 +
		/// 2 = 18.
		/// </summary>
		public const byte IDMackieRec2 = 1;
		public const byte IDMackieRec3 = 2;
		public const byte IDMackieRec4 = 3;
		public const byte IDMackieRec5 = 4;
		public const byte IDMackieRec6 = 5;
		public const byte IDMackieRec7 = 6;
		public const byte IDMackieRec8 = 7;

		public const byte IDMackieSolo1 = 8;
		public const byte IDMackieSolo2 = 9;
		public const byte IDMackieSolo3 = 10;
		public const byte IDMackieSolo4 = 11;
		public const byte IDMackieSolo5 = 12;
		public const byte IDMackieSolo6 = 13;
		public const byte IDMackieSolo7 = 14;
		public const byte IDMackieSolo8 = 15;

		public const byte IDMackieMute1 = 16;
		public const byte IDMackieMute2 = 17;
		public const byte IDMackieMute3 = 18;
		public const byte IDMackieMute4 = 19;
		public const byte IDMackieMute5 = 20;
		public const byte IDMackieMute6 = 21;
		public const byte IDMackieMute7 = 22;
		public const byte IDMackieMute8 = 23;

		public const byte IDMackieSelect1 = 24;
		public const byte IDMackieSelect2 = 25;
		public const byte IDMackieSelect3 = 26;
		public const byte IDMackieSelect4 = 27;
		public const byte IDMackieSelect5 = 28;
		public const byte IDMackieSelect6 = 29;
		public const byte IDMackieSelect7 = 30;
		public const byte IDMackieSelect8 = 31;

		public const byte IDMackieVSelect1 = 32;
		public const byte IDMackieVSelect2 = 33;
		public const byte IDMackieVSelect3 = 34;
		public const byte IDMackieVSelect4 = 35;
		public const byte IDMackieVSelect5 = 36;
		public const byte IDMackieVSelect6 = 37;
		public const byte IDMackieVSelect7 = 38;
		public const byte IDMackieVSelect8 = 39;

		/// <summary>
		/// Fader touch follows the same per-strip pattern from 104, so FaderTouch8 = 104 + 7 = 111.
		/// </summary>
		public const byte IDMackieFaderTouch1 = 104;
		public const byte IDMackieFaderTouch2 = 105;
		public const byte IDMackieFaderTouch3 = 106;
		public const byte IDMackieFaderTouch4 = 107;
		public const byte IDMackieFaderTouch5 = 108;
		public const byte IDMackieFaderTouch6 = 109;
		public const byte IDMackieFaderTouch7 = 110;
		public const byte IDMackieFaderTouch8 = 111;

		public const byte IDMackieUserA = 102;
		public const byte IDMackieUserB = 103;

		/// <summary>
		/// Transport numbers are neither contiguous nor in panel order, so take them from the named
		/// constants rather than computing them.
		/// </summary>
		public const byte IDMackieRewind = 91;
		public const byte IDMackieFastFwd = 92;
		public const byte IDMackieCycle = 86;
		public const byte IDMackieStop = 93;
		public const byte IDMackiePlay = 94;
		public const byte IDMackieRec = 95;
		public const byte IDMackieClick = 89;

		/// <summary>
		/// Bank and channel left/right take 46 to 49, with left the lower value of each pair.
		/// </summary>
		public const byte IDMackieBankRight = 47;
		public const byte IDMackieBankLeft = 46;
		public const byte IDMackieChanRight = 49;
		public const byte IDMackieChanLeft = 48;

		/// <summary>
		/// F1 to F8 run 54 to 61, so Fn = 53 + n.
		/// </summary>
		public const byte IDMackieF1 = 54;
		public const byte IDMackieF2 = 55;
		public const byte IDMackieF3 = 56;
		public const byte IDMackieF4 = 57;
		public const byte IDMackieF5 = 58;
		public const byte IDMackieF6 = 59;
		public const byte IDMackieF7 = 60;
		public const byte IDMackieF8 = 61;

	}
}
