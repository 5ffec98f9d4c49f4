/*
 * Gives the D400 model its own table of numbers, nested in DeviceConsts as D400Consts. It covers
 * device IDs for incoming CC data, switch-state values, the flash-bank layout and a 1024 data bank
 * size. It also holds IDs for strip knobs, LEDs, transport buttons, encoder clicks, shuttle
 * positions and encoders. Groups reuse the same numbers (48 is both IDKnobTouch1 and
 * IDEncoderFreq1), so a value only means something together with the group it was read from.
 * Within most knob groups a Dbl ID is the plain ID plus a fixed offset, traced per group below.
 */
using System;
using System.Text;


namespace ObbeNor
{
	//Definitions for Zaldatia D400
	public partial class DeviceConsts
	{
		public class D400Consts
		{
			//***********************
			//*** Some constants
			public const Int32 DataBankSize = 1024;
			
			//***********************
			//*** Device IDs for receiving CC data
			public const Byte TransportUSBID = 1;
			/// <summary>
			/// Device IDs 1 to 10 match those in D700Consts one for one.
			/// </summary>
			public const Byte TransportMainID = 2;
			public const Byte TransportSlaveID = 3;
			public const Byte TransportSlaveEQID = 4;
			public const Byte FaderMainID = 5;
			public const Byte FaderSlaveLeftID = 6;
			public const Byte FaderSlaveRightID = 7;
			public const Byte DisplayID = 8;
			public const Byte FaderSlaveEncoderID = 9;
			public const Byte FaderSlaveVUID = 10;



			//***********************
			//*** Automatic Switch-Settings
			public const Byte SwitchIsPressed = 2;      //Reads as 0000000000000010
			/// <summary>
			/// The pressed and released values are different single bits (bit 1 and bit 0), and
			/// neither is 0.
			/// </summary>
			public const Byte SwitchIsReleased = 1;     //Reads as 0000000000000001



			//***********************
			//*** Flashbank-Settings
			public const Byte PresetCount = 15;
			public const Byte PresetNameLength = 60;    //60 * 2 = 120 + 2 (len) = 122     
			public const Byte PresetNameLengthStart = 40;

			/// <summary>
			/// Bank indices follow straight after the 15 presets at 0 to 14: low settings 15,
			/// preset names 16, settings 17, then FlashHUIBank1Start to FlashHUIBank4Start at 18 to
			/// 21.
			/// </summary>
			public const Byte FlashBankLowSettingsStart = 15;
			public const Byte FlashBankPresetNamesStart = 16;
			public const Byte FlashBankSettingsStart = 17;
			public const Byte FlashHUIBank1Start = 18;
			public const Byte FlashHUIBank2Start = 19;
			public const Byte FlashHUIBank3Start = 20;
			public const Byte FlashHUIBank4Start = 21;

			/// <summary>
			/// FlashBankCount is the last used bank index plus one (21 + 1 = 22), so a loop from 0
			/// to below it visits each bank once.
			/// </summary>
			public const Byte FlashBankCount = 22;
			public const Byte FlashBankParts = 42;



			//***********************
			//*** Control-Dimension 1-8
			//Top touchstrips
			public const Byte IDKnobTouch1 = 48;
			/// <summary>
			/// Touch IDs 48 to 55 run in strip order, so IDKnobTouchn = 47 + n.
			/// </summary>
			public const Byte IDKnobTouch2 = 49;
			public const Byte IDKnobTouch3 = 50;
			public const Byte IDKnobTouch4 = 51;
			public const Byte IDKnobTouch5 = 52;
			public const Byte IDKnobTouch6 = 53;
			public const Byte IDKnobTouch7 = 54;
			public const Byte IDKnobTouch8 = 55;

			//Top rings
			public const Byte IDKnobFaderDblRight1 = 25;
			/// <summary>
			/// Dbl ring IDs are not in strip order. Each equals the matching non-Dbl ID further
			/// down plus 24, e.g. IDKnobFaderDblRight1 is 25, which is IDKnobFaderRight1 (1) + 24.
			/// </summary>
			public const Byte IDKnobFaderDblRight2 = 24;
			public const Byte IDKnobFaderDblRight3 = 27;
			public const Byte IDKnobFaderDblRight4 = 43;
			public const Byte IDKnobFaderDblRight5 = 40;
			public const Byte IDKnobFaderDblRight6 = 38;
			public const Byte IDKnobFaderDblRight7 = 36;
			public const Byte IDKnobFaderDblRight8 = 34;

			public const Byte IDKnobFaderDblLeft1 = 30;
			public const Byte IDKnobFaderDblLeft2 = 29;
			public const Byte IDKnobFaderDblLeft3 = 28;
			public const Byte IDKnobFaderDblLeft4 = 26;
			public const Byte IDKnobFaderDblLeft5 = 39;
			public const Byte IDKnobFaderDblLeft6 = 41;
			public const Byte IDKnobFaderDblLeft7 = 37;
			public const Byte IDKnobFaderDblLeft8 = 35;

			//Lower knob rings
			public const Byte IDKnobFaderDblLower1 = 31;
			public const Byte IDKnobFaderDblLower2 = 33;
			public const Byte IDKnobFaderDblLower3 = 32;
			public const Byte IDKnobFaderDblLower4 = 42;
			public const Byte IDKnobFaderDblLower5 = 44;
			public const Byte IDKnobFaderDblLower6 = 45;
			public const Byte IDKnobFaderDblLower7 = 46;
			public const Byte IDKnobFaderDblLower8 = 47;

			//Top touchstrips
			public const Byte IDKnobFaderRight1 = 1;
			/// <summary>
			/// The 24 Right, Left and Lower IDs together cover every value from 0 to 23 exactly
			/// once. The Dbl set covers 24 to 47, so the touch IDs at 48 follow with no gap.
			/// </summary>
			public const Byte IDKnobFaderRight2 = 0;
			public const Byte IDKnobFaderRight3 = 3;
			public const Byte IDKnobFaderRight4 = 19;
			public const Byte IDKnobFaderRight5 = 16;
			public const Byte IDKnobFaderRight6 = 14;
			public const Byte IDKnobFaderRight7 = 12;
			public const Byte IDKnobFaderRight8 = 10;

			//Top rings
			public const Byte IDKnobFaderLeft1 = 6;
			public const Byte IDKnobFaderLeft2 = 5;
			public const Byte IDKnobFaderLeft3 = 4;
			public const Byte IDKnobFaderLeft4 = 2;
			public const Byte IDKnobFaderLeft5 = 15;
			public const Byte IDKnobFaderLeft6 = 17;
			public const Byte IDKnobFaderLeft7 = 13;
			public const Byte IDKnobFaderLeft8 = 11;

			//Lower knob rings
			public const Byte IDKnobFaderLower1 = 7;
			public const Byte IDKnobFaderLower2 = 9;
			public const Byte IDKnobFaderLower3 = 8;
			public const Byte IDKnobFaderLower4 = 18;
			public const Byte IDKnobFaderLower5 = 20;
			public const Byte IDKnobFaderLower6 = 21;
			public const Byte IDKnobFaderLower7 = 22;
			public const Byte IDKnobFaderLower8 = 23;

			//LEDs
			public const Byte IDLedFaderRight1 = 190;
			/// <summary>
			/// The 24 LED IDs fall within 160 to 191, but in no strip order and not covering every
			/// value in that range, so map each strip through its own constant.
			/// </summary>
			public const Byte IDLedFaderRight2 = 178;
			public const Byte IDLedFaderRight3 = 185;
			public const Byte IDLedFaderRight4 = 180;
			public const Byte IDLedFaderRight5 = 170;
			public const Byte IDLedFaderRight6 = 173;
			public const Byte IDLedFaderRight7 = 161;
			public const Byte IDLedFaderRight8 = 164;

			public const Byte IDLedFaderLeft1 = 189;
			public const Byte IDLedFaderLeft2 = 177;
			public const Byte IDLedFaderLeft3 = 186;
			public const Byte IDLedFaderLeft4 = 179;
			public const Byte IDLedFaderLeft5 = 169;
			public const Byte IDLedFaderLeft6 = 172;
			public const Byte IDLedFaderLeft7 = 160;
			public const Byte IDLedFaderLeft8 = 162;

			public const Byte IDLedFaderLower1 = 191;
			public const Byte IDLedFaderLower2 = 176;
			public const Byte IDLedFaderLower3 = 184;
			public const Byte IDLedFaderLower4 = 181;
			public const Byte IDLedFaderLower5 = 168;
			public const Byte IDLedFaderLower6 = 171;
			public const Byte IDLedFaderLower7 = 175;
			public const Byte IDLedFaderLower8 = 163;



			//***********************
			//*** Transport
			public const Byte IDLedTranspAssignable1 = 124;
			/// <summary>
			/// Transport LED IDs lie in 97 to 127 and form a separate set from the transport knob
			/// IDs below; Play is 100 as an LED but 76 as a knob.
			/// </summary>
			public const Byte IDLedTranspAssignable2 = 123;
			public const Byte IDLedTranspSkipBack = 97;
			public const Byte IDLedTranspSkipForward = 98;
			public const Byte IDLedTranspEQShift = 121;
			public const Byte IDLedTranspLoop = 122;

			public const Byte IDLedTranspStop = 99;
			public const Byte IDLedTranspPlay = 100;
			public const Byte IDLedTranspRec = 101;

			public const Byte IDLedTranspMetronome = 127;

			public const Byte IDLedTranspBankRight = 125;
			public const Byte IDLedTranspBankLeft = 126;

			/// <summary>
			/// LEDs for buttons 1 to 8 run 113 to 120, so IDLedTranspn = 112 + n.
			/// </summary>
			public const Byte IDLedTransp1 = 113;
			public const Byte IDLedTransp2 = 114;
			public const Byte IDLedTransp3 = 115;
			public const Byte IDLedTransp4 = 116;
			public const Byte IDLedTransp5 = 117;
			public const Byte IDLedTransp6 = 118;
			public const Byte IDLedTransp7 = 119;
			public const Byte IDLedTransp8 = 120;

			public const Byte IDLedTranspMagic = 111;

			//***********************
			//*** Transport Knobs
			public const Byte IDKnobTranspAssignable1 = 77;
			/// <summary>
			/// Transport knob IDs lie in 64 to 83, except EQShift at 110, and are not in panel
			/// order.
			/// </summary>
			public const Byte IDKnobTranspAssignable2 = 72;
			public const Byte IDKnobTranspSkipBack = 73;
			public const Byte IDKnobTranspSkipForward = 78;
			public const Byte IDKnobTranspMagic = 66;
			public const Byte IDKnobTranspLoop = 68;

			public const Byte IDKnobTranspStop = 71;
			public const Byte IDKnobTranspPlay = 76;
			public const Byte IDKnobTranspRec = 81;

			public const Byte IDKnobTranspMetronome = 83;
			public const Byte IDKnobTranspEQShift = 110;

			public const Byte IDKnobTranspBankRight = 67;
			public const Byte IDKnobTranspBankLeft = 82;

			/// <summary>
			/// Buttons 1 to 8 use 64, 69, 74, 79 and then 65, 70, 75, 80, stepping by 5 within each
			/// group of four.
			/// </summary>
			public const Byte IDKnobTransp1 = 64;
			public const Byte IDKnobTransp2 = 69;
			public const Byte IDKnobTransp3 = 74;
			public const Byte IDKnobTransp4 = 79;
			public const Byte IDKnobTransp5 = 65;
			public const Byte IDKnobTransp6 = 70;
			public const Byte IDKnobTransp7 = 75;
			public const Byte IDKnobTransp8 = 80;

			//***********************
			//*** Transport-Other
			public const Byte IDKnobSustainPedal = 108;
			public const Byte IDKnobJogLeft = 85;
			public const Byte IDKnobJogRight = 84;

			/// <summary>
			/// Each Dbl transport ID is the plain one plus 24 (Stop 71 becomes 95). EQShift is the
			/// exception: 110 becomes 111.
			/// </summary>
			public const Byte IDKnobTranspDblAssignable1 = 101;
			public const Byte IDKnobTranspDblAssignable2 = 96;
			public const Byte IDKnobTranspDblSkipBack = 97;
			public const Byte IDKnobTranspDblSkipForward = 102;
			public const Byte IDKnobTranspDblMagic = 90;
			public const Byte IDKnobTranspDblLoop = 92;

			public const Byte IDKnobTranspDblStop = 95;
			public const Byte IDKnobTranspDblPlay = 100;
			public const Byte IDKnobTranspDblRec = 105;

			public const Byte IDKnobTranspDblMetronome = 107;
			public const Byte IDKnobTranspDblEQShift = 111;

			public const Byte IDKnobTranspDblBankRight = 91;
			public const Byte IDKnobTranspDblBankLeft = 106;

			public const Byte IDKnobTranspDbl1 = 88;
			public const Byte IDKnobTranspDbl2 = 93;
			public const Byte IDKnobTranspDbl3 = 98;
			public const Byte IDKnobTranspDbl4 = 103;
			public const Byte IDKnobTranspDbl5 = 89;
			public const Byte IDKnobTranspDbl6 = 94;
			public const Byte IDKnobTranspDbl7 = 99;
			public const Byte IDKnobTranspDbl8 = 104;

			//Encoder Clicks
			public const Byte IDKnobEncoderClickEQ1 = 116;
			/// <summary>
			/// Clicks for EQ, Vol, Pan, North and South sit in 112 to 119, and each of their Dbl
			/// IDs below is 8 higher.
			/// </summary>
			public const Byte IDKnobEncoderClickEQ2 = 117;
			public const Byte IDKnobEncoderClickEQ3 = 118;
			public const Byte IDKnobEncoderClickEQ4 = 119;

			public const Byte IDKnobEncoderClickVol = 112;
			public const Byte IDKnobEncoderClickPan = 113;

			/// <summary>
			/// The per-encoder clicks North1-4 and South5-8 run 56 to 63 and have no Dbl IDs in
			/// this class.
			/// </summary>
			public const Byte IDKnobEncoderClickNorth1 = 56;
			public const Byte IDKnobEncoderClickNorth2 = 57;
			public const Byte IDKnobEncoderClickNorth3 = 58;
			public const Byte IDKnobEncoderClickNorth4 = 59;

			public const Byte IDKnobEncoderClickSouth5 = 60;
			public const Byte IDKnobEncoderClickSouth6 = 61;
			public const Byte IDKnobEncoderClickSouth7 = 62;
			public const Byte IDKnobEncoderClickSouth8 = 63;

			public const Byte IDKnobEncoderClickNorth = 114;
			public const Byte IDKnobEncoderClickSouth = 115;

			//Encoder Clicks - Double since Key 1
			public const Byte IDKnobEncoderClickDblEQ1 = 124;
			/// <summary>
			/// Dbl click = plain click + 8, e.g. EQ1 116 becomes 124 and Vol 112 becomes 120.
			/// </summary>
			public const Byte IDKnobEncoderClickDblEQ2 = 125;
			public const Byte IDKnobEncoderClickDblEQ3 = 126;
			public const Byte IDKnobEncoderClickDblEQ4 = 127;

			public const Byte IDKnobEncoderClickDblVol = 120;
			public const Byte IDKnobEncoderClickDblPan = 121;

			public const Byte IDKnobEncoderClickDblNorth = 122;
			public const Byte IDKnobEncoderClickDblSouth = 123;

			//Shuttle encoder
			public const Byte IDKnobShuttleR7 = 129;
			/// <summary>
			/// Shuttle IDs rise from R7 at 129 through M0 at 136 to F7 at 143, so subtracting 136
			/// gives a signed step: R3 (133) gives -3 and F5 (141) gives +5.
			/// </summary>
			public const Byte IDKnobShuttleR6 = 130;
			public const Byte IDKnobShuttleR5 = 131;
			public const Byte IDKnobShuttleR4 = 132;
			public const Byte IDKnobShuttleR3 = 133;
			public const Byte IDKnobShuttleR2 = 134;
			public const Byte IDKnobShuttleR1 = 135;
			public const Byte IDKnobShuttleM0 = 136;
			public const Byte IDKnobShuttleF1 = 137;
			public const Byte IDKnobShuttleF2 = 138;
			public const Byte IDKnobShuttleF3 = 139;
			public const Byte IDKnobShuttleF4 = 140;
			public const Byte IDKnobShuttleF5 = 141;
			public const Byte IDKnobShuttleF6 = 142;
			public const Byte IDKnobShuttleF7 = 143;



			//***********************
			//*** Master + 2 encoders
			public const Byte IDKnobTransp1When1to8Ring = 201;
			/// <summary>
			/// IDKnobTransp n When1to8Ring = 200 + n, above every other knob ID in this class.
			/// </summary>
			public const Byte IDKnobTransp2When1to8Ring = 202;
			public const Byte IDKnobTransp3When1to8Ring = 203;
			public const Byte IDKnobTransp4When1to8Ring = 204;
			public const Byte IDKnobTransp5When1to8Ring = 205;
			public const Byte IDKnobTransp6When1to8Ring = 206;
			public const Byte IDKnobTransp7When1to8Ring = 207;
			public const Byte IDKnobTransp8When1to8Ring = 208;



			//***********************
			//*** Encoders

			//EQ and AUX-Send

			public const Byte IDEncoderFreq1 = 48;
			/// <summary>
			/// Freq and Gain alternate from 48, so FreqN = 46 + 2N and GainN = 47 + 2N, e.g. Freq3
			/// = 52 and Gain3 = 53.
			/// </summary>
			public const Byte IDEncoderGain1 = 49;
			public const Byte IDEncoderFreq2 = 50;
			public const Byte IDEncoderGain2 = 51;
			public const Byte IDEncoderFreq3 = 52;
			public const Byte IDEncoderGain3 = 53;
			public const Byte IDEncoderFreq4 = 54;
			public const Byte IDEncoderGain4 = 55;

			public const Byte IDEncoderWidth1 = 56;          //Also "Number" for Aux left
			public const Byte IDEncoderWidth2 = 57;          //Also "Number" for Aux Right
			/// <summary>
			/// Width3 and Width4 continue at 58 and 59, so WidthN = 55 + N.
			/// </summary>
			public const Byte IDEncoderWidth3 = 58;
			public const Byte IDEncoderWidth4 = 59;



			//***********************
			//*** Master encoders

			//Volume and pan
			public const Byte IDEncoderVolUp = 3;
			/// <summary>
			/// Vol up/down take 3 and 4 and pan up/down take 5 and 6; 0 is held by
			/// IDEncoderVolAsFaderDmy.
			/// </summary>
			public const Byte IDEncoderVolDown = 4;
			public const Byte IDEncoderVolAsFaderDmy = 0;
			public const Byte IDEncoderPanUp = 5;
			public const Byte IDEncoderPanDown = 6;

			//Shuttle and jog
			public const Byte IDEncoderShuttle = 2;

			/// <summary>
			/// Jog at 1 and shuttle at 2 fill the slots between 0 and the volume pair at 3.
			/// </summary>
			public const Byte IDEncoderJog = 1;

			//***********************
			//*** Other encoders

			//Additional
			public const Byte IDExpreschnPedal = 7;

			//Faders as CC
			public const Byte IDFaderAsCC1 = 8;
			/// <summary>
			/// Faders as CC run 8 to 15, right after the pedal at 7, so IDFaderAsCCn = 7 + n.
			/// </summary>
			public const Byte IDFaderAsCC2 = 9;
			public const Byte IDFaderAsCC3 = 10;
			public const Byte IDFaderAsCC4 = 11;
			public const Byte IDFaderAsCC5 = 12;
			public const Byte IDFaderAsCC6 = 13;
			public const Byte IDFaderAsCC7 = 14;
			public const Byte IDFaderAsCC8 = 15;

			//Preset A 
			public const byte IDEncoderA1e1 = 16;
			/// <summary>
			/// Preset A encoders take 16 to 19 and Preset B encoders take 32 to 35, so the same
			/// encoder in B is 16 higher than in A.
			/// </summary>
			public const byte IDEncoderA1e2 = 17;
			public const byte IDEncoderA1e3 = 18;
			public const byte IDEncoderA1e4 = 19;

			//Preset B
			public const byte IDEncoderA2e1 = 32;
			public const byte IDEncoderA2e2 = 33;
			public const byte IDEncoderA2e3 = 34;
			public const byte IDEncoderA2e4 = 35;
		}
	}
}
