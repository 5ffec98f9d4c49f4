/*
 * Gives the D700 model its table of numbers, nested in DeviceConsts as D700Consts. It follows the
 * group layout of D400Consts and adds extension counts, encoder LEDs, fader encoders, many more
 * transport knob and LED IDs, and encoder color modes. Shared names often keep the D400 value:
 * device IDs, switch states, most transport knobs, encoder clicks, shuttle and EQ encoders. The
 * strip ring IDs, LED IDs, flash layout and bank size differ, so code serving both models must
 * read each value from the matching class. Numbers are reused across groups, so a value is only
 * meaningful together with its group.
 */
using System;
using System.Text;


namespace ObbeNor
{
	//Definitions for Zaldatia D700
	public partial class DeviceConsts
	{
		public class D700Consts
		{
			//***********************
			//*** Some constants
			public const Int32 MaxExtensionCount = 10;
			/// <summary>
			/// MaxExtensionCount (10) plus MaxExtensionDisplayCount (9) gives
			/// TotalAttachableExtensionsCounts (19).
			/// </summary>
			public const Int32 MaxExtensionDisplayCount = 9;
			public const Int32 TotalAttachableExtensionsCounts = 19;
			public const Int32 ExtensionDisplayOffset = 9;

			/// <summary>
			/// Twice D400Consts.DataBankSize (2048 against 1024).
			/// </summary>
			public const Int32 DataBankSize = 2048;

			//***********************
			//*** Device IDs for receiving CC data
			public const Byte TransportUSBID = 1;
			/// <summary>
			/// Device IDs 1 to 10 and the switch values below are the same as in D400Consts.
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
			public const Byte SwitchIsReleased = 1;     //Reads as 0000000000000001



			//***********************
			//*** Flashbank-Settings
			public const Byte PresetCount = 20;
			/// <summary>
			/// Twenty presets occupy flash banks 0 to 19. PresetNameLength and
			/// PresetNameLengthStart are both 64 here, against 60 and 40 in D400Consts.
			/// </summary>
			public const Byte PresetNameLength = 64;
			public const Byte PresetNameLengthStart = 64;

			/// <summary>
			/// Bank indices follow the presets directly: low settings 20, preset names 21, settings
			/// 22. Unlike D400Consts, there are no FlashHUIBank slots.
			/// </summary>
			public const Byte FlashBankLowSettingsStart = 20;
			public const Byte FlashBankPresetNamesStart = 21;
			public const Byte FlashBankSettingsStart = 22;

			/// <summary>
			/// FlashBankCount is the last used index plus one (22 + 1 = 23).
			/// </summary>
			public const Byte FlashBankCount = 23;
			public const Byte FlashBankParts = 85;



			//***********************
			//*** Control-Dimension 1-8
			//Top touchstrips
			public const Byte IDKnobTouch1 = 48;
			/// <summary>
			/// Touch IDs 48 to 55 run in strip order, so IDKnobTouchn = 47 + n, as in D400Consts.
			/// </summary>
			public const Byte IDKnobTouch2 = 49;
			public const Byte IDKnobTouch3 = 50;
			public const Byte IDKnobTouch4 = 51;
			public const Byte IDKnobTouch5 = 52;
			public const Byte IDKnobTouch6 = 53;
			public const Byte IDKnobTouch7 = 54;
			public const Byte IDKnobTouch8 = 55;

			//Top rings
			public const Byte IDKnobFaderTopRight1 = 16;
			/// <summary>
			/// Unlike D400Consts, the ring IDs run in strip order in blocks of eight: LowerLeft
			/// 0-7, TopLeft 8-15, TopRight 16-23, LowerRight 24-31. For example,
			/// IDKnobFaderTopRight5 = 16 + 4 = 20.
			/// </summary>
			public const Byte IDKnobFaderTopRight2 = 17;
			public const Byte IDKnobFaderTopRight3 = 18;
			public const Byte IDKnobFaderTopRight4 = 19;
			public const Byte IDKnobFaderTopRight5 = 20;
			public const Byte IDKnobFaderTopRight6 = 21;
			public const Byte IDKnobFaderTopRight7 = 22;
			public const Byte IDKnobFaderTopRight8 = 23;

			public const Byte IDKnobFaderTopLeft1 = 8;
			public const Byte IDKnobFaderTopLeft2 = 9;
			public const Byte IDKnobFaderTopLeft3 = 10;
			public const Byte IDKnobFaderTopLeft4 = 11;
			public const Byte IDKnobFaderTopLeft5 = 12;
			public const Byte IDKnobFaderTopLeft6 = 13;
			public const Byte IDKnobFaderTopLeft7 = 14;
			public const Byte IDKnobFaderTopLeft8 = 15;

			//Lower knob rings
			public const Byte IDKnobFaderLowerRight1 = 24;
			public const Byte IDKnobFaderLowerRight2 = 25;
			public const Byte IDKnobFaderLowerRight3 = 26;
			public const Byte IDKnobFaderLowerRight4 = 27;
			public const Byte IDKnobFaderLowerRight5 = 28;
			public const Byte IDKnobFaderLowerRight6 = 29;
			public const Byte IDKnobFaderLowerRight7 = 30;
			public const Byte IDKnobFaderLowerRight8 = 31;

			public const Byte IDKnobFaderLowerLeft1 = 0;
			public const Byte IDKnobFaderLowerLeft2 = 1;
			public const Byte IDKnobFaderLowerLeft3 = 2;
			public const Byte IDKnobFaderLowerLeft4 = 3;
			public const Byte IDKnobFaderLowerLeft5 = 4;
			public const Byte IDKnobFaderLowerLeft6 = 5;
			public const Byte IDKnobFaderLowerLeft7 = 6;
			public const Byte IDKnobFaderLowerLeft8 = 7;



			//Top touchstrips, faders up
			public const Byte IDKnobFaderDblTopRight1 = 128;
			/// <summary>
			/// Right-side Dbl IDs sit at 128 to 143 (TopRight 128-135, LowerRight 136-143), so for
			/// the right rings Dbl = plain + 112, e.g. TopRight1 16 becomes 128.
			/// </summary>
			public const Byte IDKnobFaderDblTopRight2 = 129;
			public const Byte IDKnobFaderDblTopRight3 = 130;
			public const Byte IDKnobFaderDblTopRight4 = 131;
			public const Byte IDKnobFaderDblTopRight5 = 132;
			public const Byte IDKnobFaderDblTopRight6 = 133;
			public const Byte IDKnobFaderDblTopRight7 = 134;
			public const Byte IDKnobFaderDblTopRight8 = 135;

			/// <summary>
			/// Left-side Dbl IDs are the plain ones plus 32 (TopLeft1 8 becomes 40). Together with
			/// the LowerLeft Dbl block they fill 32 to 47, just below the touch IDs at 48.
			/// </summary>
			public const Byte IDKnobFaderDblTopLeft1 = 40;
			public const Byte IDKnobFaderDblTopLeft2 = 41;
			public const Byte IDKnobFaderDblTopLeft3 = 42;
			public const Byte IDKnobFaderDblTopLeft4 = 43;
			public const Byte IDKnobFaderDblTopLeft5 = 44;
			public const Byte IDKnobFaderDblTopLeft6 = 45;
			public const Byte IDKnobFaderDblTopLeft7 = 46;
			public const Byte IDKnobFaderDblTopLeft8 = 47;

			//Lower knob rings, faders up
			public const Byte IDKnobFaderDblLowerRight1 = 136;
			/// <summary>
			/// LowerRight Dbl = LowerRight + 112, so LowerRight8 (31) becomes 143.
			/// </summary>
			public const Byte IDKnobFaderDblLowerRight2 = 137;
			public const Byte IDKnobFaderDblLowerRight3 = 138;
			public const Byte IDKnobFaderDblLowerRight4 = 139;
			public const Byte IDKnobFaderDblLowerRight5 = 140;
			public const Byte IDKnobFaderDblLowerRight6 = 141;
			public const Byte IDKnobFaderDblLowerRight7 = 142;
			public const Byte IDKnobFaderDblLowerRight8 = 143;

			/// <summary>
			/// LowerLeft Dbl = LowerLeft + 32, e.g. LowerLeft8 (7) becomes 39.
			/// </summary>
			public const Byte IDKnobFaderDblLowerLeft1 = 32;
			public const Byte IDKnobFaderDblLowerLeft2 = 33;
			public const Byte IDKnobFaderDblLowerLeft3 = 34;
			public const Byte IDKnobFaderDblLowerLeft4 = 35;
			public const Byte IDKnobFaderDblLowerLeft5 = 36;
			public const Byte IDKnobFaderDblLowerLeft6 = 37;
			public const Byte IDKnobFaderDblLowerLeft7 = 38;
			public const Byte IDKnobFaderDblLowerLeft8 = 39;



			//LEDs
			public const Byte IDLedFaderTopLeft1 = 172;
			/// <summary>
			/// Each strip owns four consecutive LED IDs, one per ring: strips 1 to 4 lie in 160 to
			/// 175 and strips 5 to 8 in 176 to 191. Neither the strips nor the rings within a block
			/// are in order; strip 1 uses 172 to 175 and strip 2 uses 160 to 163.
			/// </summary>
			public const Byte IDLedFaderTopLeft2 = 160;
			public const Byte IDLedFaderTopLeft3 = 166;
			public const Byte IDLedFaderTopLeft4 = 169;
			public const Byte IDLedFaderTopLeft5 = 188;
			public const Byte IDLedFaderTopLeft6 = 176;
			public const Byte IDLedFaderTopLeft7 = 182;
			public const Byte IDLedFaderTopLeft8 = 185;

			/// <summary>
			/// TopRight is one above TopLeft for strips 1, 2, 3, 5 and 7, one below for strips 4
			/// and 8 (168 against 169, 184 against 185), and two above for strip 6. No fixed offset
			/// links the rings.
			/// </summary>
			public const Byte IDLedFaderTopRight1 = 173;
			public const Byte IDLedFaderTopRight2 = 161;
			public const Byte IDLedFaderTopRight3 = 167;
			public const Byte IDLedFaderTopRight4 = 168;
			public const Byte IDLedFaderTopRight5 = 189;
			public const Byte IDLedFaderTopRight6 = 178;
			public const Byte IDLedFaderTopRight7 = 183;
			public const Byte IDLedFaderTopRight8 = 184;

			public const Byte IDLedFaderLowerRight1 = 175;
			public const Byte IDLedFaderLowerRight2 = 163;
			public const Byte IDLedFaderLowerRight3 = 165;
			public const Byte IDLedFaderLowerRight4 = 170;
			public const Byte IDLedFaderLowerRight5 = 191;
			public const Byte IDLedFaderLowerRight6 = 179;
			public const Byte IDLedFaderLowerRight7 = 181;
			public const Byte IDLedFaderLowerRight8 = 186;

			public const Byte IDLedFaderLowerLeft1 = 174;
			public const Byte IDLedFaderLowerLeft2 = 162;
			public const Byte IDLedFaderLowerLeft3 = 164;
			public const Byte IDLedFaderLowerLeft4 = 171;
			public const Byte IDLedFaderLowerLeft5 = 190;
			public const Byte IDLedFaderLowerLeft6 = 177;
			public const Byte IDLedFaderLowerLeft7 = 180;
			public const Byte IDLedFaderLowerLeft8 = 187;

			/// <summary>
			/// Encoder LEDs 192 to 199 follow the ring LED range in strip order, so
			/// IDLedFaderEncodern = 191 + n.
			/// </summary>
			public const Byte IDLedFaderEncoder1 = 192;
			public const Byte IDLedFaderEncoder2 = 193;
			public const Byte IDLedFaderEncoder3 = 194;
			public const Byte IDLedFaderEncoder4 = 195;
			public const Byte IDLedFaderEncoder5 = 196;
			public const Byte IDLedFaderEncoder6 = 197;
			public const Byte IDLedFaderEncoder7 = 198;
			public const Byte IDLedFaderEncoder8 = 199;

			//***********************
			//*** Transport
			public const Byte IDLedTranspAssignable1 = 124;
			/// <summary>
			/// Transport LEDs keep the D400 values for Assignable, Skip, EQShift, Loop, Stop, Play,
			/// Rec, Metronome, Bank and Magic; every other LED takes a number of its own.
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
			public const Byte IDLedTranspChanLeft = 96;
			public const Byte IDLedTranspChanRight = 112;
			public const Byte IDLedTranspExtensionPan = 113;
			public const Byte IDLedTranspExtensionEQ = 114;
			public const Byte IDLedTranspExtensionSend = 115;
			public const Byte IDLedTranspExtensionFX = 116;
			public const Byte IDLedTranspExtensionRecv = 102;
			/// <summary>
			/// LEDs for buttons 1 to 8 are split: 1-4 at 103 to 106 and 5-8 at 117 to 120. The
			/// values 113 to 116, which D400Consts uses for buttons 1-4, belong to the Extension
			/// Pan, EQ, Send and FX LEDs here.
			/// </summary>
			public const Byte IDLedTransp1 = 103;
			public const Byte IDLedTransp2 = 104;
			public const Byte IDLedTransp3 = 105;
			public const Byte IDLedTransp4 = 106;
			public const Byte IDLedTransp5 = 117;
			public const Byte IDLedTransp6 = 118;
			public const Byte IDLedTransp7 = 119;
			public const Byte IDLedTransp8 = 120;

			public const Byte IDLedTranspMagic = 111;

			public const Byte IDLedTranspEncoderVol = 80;
			public const Byte IDLedTranspEncoderPan = 81;
			/// <summary>
			/// Display 1-4 at 107 to 110 fill the gap between button 4 (106) and Magic (111).
			/// </summary>
			public const Byte IDLedTranspDisplay1 = 107;
			public const Byte IDLedTranspDisplay2 = 108;
			public const Byte IDLedTranspDisplay3 = 109;
			public const Byte IDLedTranspDisplay4 = 110;

			/// <summary>
			/// Master2 LEDs are the Master1 ones plus 4, in the same Mute, Rec, Solo, Opts order,
			/// so Master2Solo = 66 + 4 = 70.
			/// </summary>
			public const Byte IDLedTranspMaster1Mute = 64;
			public const Byte IDLedTranspMaster1Rec = 65;
			public const Byte IDLedTranspMaster1Solo = 66;
			public const Byte IDLedTranspMaster1Opts = 67;

			public const Byte IDLedTranspMaster2Mute = 68;
			public const Byte IDLedTranspMaster2Rec = 69;
			public const Byte IDLedTranspMaster2Solo = 70;
			public const Byte IDLedTranspMaster2Opts = 71;

			/// <summary>
			/// Automation LEDs are not contiguous. Touch 72 and Trim 73 follow the master block,
			/// while Latch 82 and Off 83 sit after the encoder Vol and Pan LEDs at 80 and 81.
			/// </summary>
			public const Byte IDLedTranspAutomationTouch = 72;
			public const Byte IDLedTranspAutomationTrim = 73;
			public const Byte IDLedTranspAutomationLatch = 82;
			public const Byte IDLedTranspAutomationOff = 83;

			public const Byte IDLedTranspA = 84;
			public const Byte IDLedTranspB = 85;
			public const Byte IDLedTranspC = 86;
			public const Byte IDLedTranspFlip = 87;

			/// <summary>
			/// A, B, C, Flip (84-87) and the seven Param LEDs (88-94) run straight on from
			/// Automation Off.
			/// </summary>
			public const Byte IDLedTranspParamLeft = 88;
			public const Byte IDLedTranspParamRight = 89;
			public const Byte IDLedTranspParamHome = 90;
			public const Byte IDLedTranspParamFX = 91;
			public const Byte IDLedTranspParamEQ = 92;
			public const Byte IDLedTranspParamSend = 93;
			public const Byte IDLedTranspParamRecv = 94;

			/// <summary>
			/// Param select and the six jog LEDs use 56 to 63, the lowest transport LED IDs in this
			/// class.
			/// </summary>
			public const Byte IDLedTranspParamSelectPan = 56;
			public const Byte IDLedTranspParamSelectHover = 57;

			public const Byte IDLedTranspJogScub = 58;
			public const Byte IDLedTranspJogShuttle = 59;
			public const Byte IDLedTranspJogZoomHorizontal = 60;
			public const Byte IDLedTranspJogZoomVertical = 61;
			public const Byte IDLedTranspJogScrollHorizontal = 62;
			public const Byte IDLedTranspJogScrollVertical = 63;



			//***********************
			//*** Transport Knobs
			public const Byte IDKnobTranspAssignable1 = 77;
			/// <summary>
			/// These transport knob IDs match D400Consts value for value.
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
			/// Extension Pan, EQ, Send and FX take 64, 69, 74 and 79, the values D400Consts gives
			/// IDKnobTransp1 to 4; buttons 1 to 4 sit at 116 to 119 here instead.
			/// </summary>
			public const Byte IDKnobTranspExtensionPan = 64;
			public const Byte IDKnobTranspExtensionEQ = 69;
			public const Byte IDKnobTranspExtensionSend = 74;
			public const Byte IDKnobTranspExtensionFX = 79;

			/// <summary>
			/// Buttons 5 to 8 keep the D400 values 65, 70, 75 and 80, stepping by 5.
			/// </summary>
			public const Byte IDKnobTransp5 = 65;
			public const Byte IDKnobTransp6 = 70;
			public const Byte IDKnobTransp7 = 75;
			public const Byte IDKnobTransp8 = 80;



			//***********************
			//*** Transport-Other
			public const Byte IDKnobSustainPedal = 108;
			public const Byte IDKnobJogLeft = 85;
			public const Byte IDKnobJogRight = 84;
			public const Byte IDKnobVritualTrackView = 86;

			/// <summary>
			/// Dbl transport IDs are the plain ones plus 24, as in D400Consts, with the same
			/// EQShift exception (110 to 111).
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

			/// <summary>
			/// Extension Dbl IDs follow the +24 rule (Pan 64 to 88, FX 79 to 103). Recv does not:
			/// the plain ID is 87 and the Dbl ID is 109, a gap of 22.
			/// </summary>
			public const Byte IDKnobTranspDblExtensionPan = 88;
			public const Byte IDKnobTranspDblExtensionEQ = 93;
			public const Byte IDKnobTranspDblExtensionSend = 98;
			public const Byte IDKnobTranspDblExtensionFX = 103;
			public const Byte IDKnobTranspExtensionRecv = 87;
			public const Byte IDKnobTranspDblExtensionRecv = 109;

			public const Byte IDKnobTranspDbl5 = 89;
			public const Byte IDKnobTranspDbl6 = 94;
			public const Byte IDKnobTranspDbl7 = 99;
			public const Byte IDKnobTranspDbl8 = 104;

			/// <summary>
			/// Channel left and right are 126 and 127, and their Dbl IDs are 12 lower (114 and 115)
			/// rather than higher.
			/// </summary>
			public const Byte IDKnobTranspChanLeft = 126;
			public const Byte IDKnobTranspChanRight = 127;

			public const Byte IDKnobTranspDblChanLeft = 114;
			public const Byte IDKnobTranspDblChanRight = 115;

			/// <summary>
			/// Buttons 1 to 4 run 116 to 119 in order, and their Dbl IDs below are each 6 higher
			/// (122 to 125).
			/// </summary>
			public const Byte IDKnobTransp1 = 116;
			public const Byte IDKnobTransp2 = 117;
			public const Byte IDKnobTransp3 = 118;
			public const Byte IDKnobTransp4 = 119;

			public const Byte IDKnobTranspDbl1 = 122;
			public const Byte IDKnobTranspDbl2 = 123;
			public const Byte IDKnobTranspDbl3 = 124;
			public const Byte IDKnobTranspDbl4 = 125;

			/// <summary>
			/// Display buttons 160 to 163 pair with Dbl IDs 164 to 167, an offset of 4.
			/// </summary>
			public const Byte IDKnobTranspDisplay1 = 160;
			public const Byte IDKnobTranspDisplay2 = 161;
			public const Byte IDKnobTranspDisplay3 = 162;
			public const Byte IDKnobTranspDisplay4 = 163;
			public const Byte IDKnobTranspDblDisplay1 = 164;
			public const Byte IDKnobTranspDblDisplay2 = 165;
			public const Byte IDKnobTranspDblDisplay3 = 166;
			public const Byte IDKnobTranspDblDisplay4 = 167;


			/// <summary>
			/// Master knobs 176 to 183 run Mute, Rec, Solo, Opts for master 1 and then master 2.
			/// The Dbl block 184 to 191 is the same list plus 8, so Master2Solo 182 becomes 190.
			/// </summary>
			public const Byte IDKnobTranspMaster1Mute = 176;
			public const Byte IDKnobTranspMaster1Rec = 177;
			public const Byte IDKnobTranspMaster1Solo = 178;
			public const Byte IDKnobTranspMaster1Opts = 179;
			public const Byte IDKnobTranspMaster2Mute = 180;
			public const Byte IDKnobTranspMaster2Rec = 181;
			public const Byte IDKnobTranspMaster2Solo = 182;
			public const Byte IDKnobTranspMaster2Opts = 183;
			public const Byte IDKnobTranspDblMaster1Mute = 184;
			public const Byte IDKnobTranspDblMaster1Rec = 185;
			public const Byte IDKnobTranspDblMaster1Solo = 186;
			public const Byte IDKnobTranspDblMaster1Opts = 187;
			public const Byte IDKnobTranspDblMaster2Mute = 188;
			public const Byte IDKnobTranspDblMaster2Rec = 189;
			public const Byte IDKnobTranspDblMaster2Solo = 190;
			public const Byte IDKnobTranspDblMaster2Opts = 191;

			/// <summary>
			/// The plain Automation, A/B/C/Flip, Param and JogClick IDs fill 192 to 207. Their Dbl
			/// IDs fill 208 to 223, each 16 higher, so ParamHome 202 becomes 218.
			/// </summary>
			public const Byte IDKnobTranspAutomationTouch = 192;
			public const Byte IDKnobTranspAutomationTrim = 193;
			public const Byte IDKnobTranspAutomationLatch = 194;
			public const Byte IDKnobTranspAutomationOff = 195;

			public const Byte IDKnobTranspA = 196;
			public const Byte IDKnobTranspB = 197;
			public const Byte IDKnobTranspC = 198;
			public const Byte IDKnobTranspFlip = 199;

			public const Byte IDKnobTranspParamLeft = 200;
			public const Byte IDKnobTranspParamRight = 201;
			public const Byte IDKnobTranspParamHome = 202;
			public const Byte IDKnobTranspParamFX = 203;
			public const Byte IDKnobTranspParamEQ = 204;
			public const Byte IDKnobTranspParamSend = 205;
			public const Byte IDKnobTranspParamRecv = 206;

			public const Byte IDKnobTranspJogClick = 207;

			public const Byte IDKnobTranspDblAutomationTouch = 208;
			public const Byte IDKnobTranspDblAutomationTrim = 209;
			public const Byte IDKnobTranspDblAutomationLatch = 210;
			public const Byte IDKnobTranspDblAutomationOff = 211;

			public const Byte IDKnobTranspDblA = 212;
			public const Byte IDKnobTranspDblB = 213;
			public const Byte IDKnobTranspDblC = 214;
			public const Byte IDKnobTranspDblFlip = 215;

			public const Byte IDKnobTranspDblParamLeft = 216;
			public const Byte IDKnobTranspDblParamRight = 217;
			public const Byte IDKnobTranspDblParamHome = 218;
			public const Byte IDKnobTranspDblParamFX = 219;
			public const Byte IDKnobTranspDblParamEQ = 220;
			public const Byte IDKnobTranspDblParamSend = 221;
			public const Byte IDKnobTranspDblParamRecv = 222;

			public const Byte IDKnobTranspDblJogClick = 223;

			/// <summary>
			/// Param select and jog IDs 224 to 231 have Dbl IDs 232 to 239, each 8 higher. At 239,
			/// the highest knob ID in the class, they still fit in a Byte.
			/// </summary>
			public const Byte IDKnobTranspParamSelectPan = 224;
			public const Byte IDKnobTranspParamSelectHover = 225;

			public const Byte IDKnobTranspJogScub = 226;
			public const Byte IDKnobTranspJogShuttle = 227;
			public const Byte IDKnobTranspJogZoomHorizontal = 228;
			public const Byte IDKnobTranspJogZoomVertical = 229;
			public const Byte IDKnobTranspJogScrollHorizontal = 230;
			public const Byte IDKnobTranspJogScrollVertical = 231;

			public const Byte IDKnobTranspDblParamSelectPan = 232;
			public const Byte IDKnobTranspDblParamSelectHover = 233;

			public const Byte IDKnobTranspDblJogScub = 234;
			public const Byte IDKnobTranspDblJogShuttle = 235;
			public const Byte IDKnobTranspDblJogZoomHorizontal = 236;
			public const Byte IDKnobTranspDblJogZoomVertical = 237;
			public const Byte IDKnobTranspDblJogScrollHorizontal = 238;
			public const Byte IDKnobTranspDblJogScrollVertical = 239;


			//Encoder Clicks
			public const Byte IDKnobEncoderClickEQ1 = 116;
			/// <summary>
			/// Encoder click IDs are the same as in D400Consts, and each Dbl click further down is
			/// the plain click plus 8.
			/// </summary>
			public const Byte IDKnobEncoderClickEQ2 = 117;
			public const Byte IDKnobEncoderClickEQ3 = 118;
			public const Byte IDKnobEncoderClickEQ4 = 119;

			public const Byte IDKnobEncoderClickVol = 112;
			public const Byte IDKnobEncoderClickPan = 113;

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

			/// <summary>
			/// Fader encoder clicks run 144 to 151 in strip order, and each DblClick ID (152 to
			/// 159) is the matching click plus 8.
			/// </summary>
			public const Byte IDEncoderFaderClick1 = 144;
			public const Byte IDEncoderFaderClick2 = 145;
			public const Byte IDEncoderFaderClick3 = 146;
			public const Byte IDEncoderFaderClick4 = 147;
			public const Byte IDEncoderFaderClick5 = 148;
			public const Byte IDEncoderFaderClick6 = 149;
			public const Byte IDEncoderFaderClick7 = 150;
			public const Byte IDEncoderFaderClick8 = 151;

			public const Byte IDEncoderFaderDblClick1 = 152;
			public const Byte IDEncoderFaderDblClick2 = 153;
			public const Byte IDEncoderFaderDblClick3 = 154;
			public const Byte IDEncoderFaderDblClick4 = 155;
			public const Byte IDEncoderFaderDblClick5 = 156;
			public const Byte IDEncoderFaderDblClick6 = 157;
			public const Byte IDEncoderFaderDblClick7 = 158;
			public const Byte IDEncoderFaderDblClick8 = 159;

			public const Byte IDEncoderFaderClickDbl1 = 1;
			public const Byte IDEncoderFaderClickDbl2 = 1;
			public const Byte IDEncoderFaderClickDbl3 = 1;
			public const Byte IDEncoderFaderClickDbl4 = 1;
			public const Byte IDEncoderFaderClickDbl5 = 1;
			public const Byte IDEncoderFaderClickDbl6 = 1;
			public const Byte IDEncoderFaderClickDbl7 = 1;
			public const Byte IDEncoderFaderClickDbl8 = 1;

			//Encoder Clicks - Double since Key 1
			public const Byte IDKnobEncoderClickDblEQ1 = 124;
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
			/// Shuttle IDs are the same as in D400Consts: subtracting M0 (136) gives a signed step
			/// from -7 (R7, 129) to +7 (F7, 143).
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
			/// IDKnobTransp n When1to8Ring = 200 + n, as in D400Consts.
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
			/// EQ and width encoders repeat the D400 numbers: FreqN = 46 + 2N, GainN = 47 + 2N and
			/// WidthN = 55 + N.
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
			public const Byte IDEncoderWidth3 = 58;
			public const Byte IDEncoderWidth4 = 59;



			//***********************
			//*** Master encoders

			//Volume and pan
			public const Byte IDEncoderVolUp = 3;
			/// <summary>
			/// The master encoders, the pedal (0 to 7) and the faders as CC (8 to 15) repeat the
			/// D400 values.
			/// </summary>
			public const Byte IDEncoderVolDown = 4;
			public const Byte IDEncoderVolAsFaderDmy = 0;
			public const Byte IDEncoderPanUp = 5;
			public const Byte IDEncoderPanDown = 6;

			//Shuttle and jog
			public const Byte IDEncoderShuttle = 2;

			public const Byte IDEncoderJog = 1;

			//***********************
			//*** Other encoders

			//Additional
			public const Byte IDExpreschnPedal = 7;

			//Faders as CC
			public const Byte IDFaderAsCC1 = 8;
			public const Byte IDFaderAsCC2 = 9;
			public const Byte IDFaderAsCC3 = 10;
			public const Byte IDFaderAsCC4 = 11;
			public const Byte IDFaderAsCC5 = 12;
			public const Byte IDFaderAsCC6 = 13;
			public const Byte IDFaderAsCC7 = 14;
			public const Byte IDFaderAsCC8 = 15;


			//Fader encoders
			public const Byte IDEncoderFader1 = 20;
			/// <summary>
			/// Fader encoders run 20 to 27 in strip order, so IDEncoderFadern = 19 + n.
			/// </summary>
			public const Byte IDEncoderFader2 = 21;
			public const Byte IDEncoderFader3 = 22;
			public const Byte IDEncoderFader4 = 23;
			public const Byte IDEncoderFader5 = 24;
			public const Byte IDEncoderFader6 = 25;
			public const Byte IDEncoderFader7 = 26;
			public const Byte IDEncoderFader8 = 27;

			//Down encoders
			public const Byte IDEncoderDownFader1 = 32;
			/// <summary>
			/// Down encoders 32 to 39 sit 12 above the fader encoders, so IDEncoderDownFadern = 31
			/// + n.
			/// </summary>
			public const Byte IDEncoderDownFader2 = 33;
			public const Byte IDEncoderDownFader3 = 34;
			public const Byte IDEncoderDownFader4 = 35;
			public const Byte IDEncoderDownFader5 = 36;
			public const Byte IDEncoderDownFader6 = 37;
			public const Byte IDEncoderDownFader7 = 38;
			public const Byte IDEncoderDownFader8 = 39;



			//***********************
			//*** Encoders

			public const Byte OptionsEncoderColorModeFixed = 1;
			public const Byte OptionsEncoderColorModeRainbow = 2;
			/// <summary>
			/// Unlike the ring and send modes, the color modes include 0, so a value of 0 matches
			/// Off.
			/// </summary>
			public const Byte OptionsEncoderColorModeOff = 0;


		}
	}
}
