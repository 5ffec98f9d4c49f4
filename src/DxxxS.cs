/*
 * Drives the eight small displays of one unit. It keeps a physical set, four virtual sets labelled
 * Pan, EQ, Send and FX, and a static set with fixed track numbers, and CurrentlyActiveDisplays
 * starts out as the physical set. RefreshDisplays sends only the parts flagged as changed, as text
 * and track-number commands and VU meter messages through Main. Each display is refreshed at most
 * once per 100 ms. A skipped display restarts a one-shot timer whose tick calls RefreshDisplays
 * again.
 */
using System;
using System.Text;
using System.Windows.Threading;

namespace ObbeNor
{
    public class DxxxS : DxxxX
    {
        /// <summary>
        /// Acts as a one-shot timer: the tick handler stops it before refreshing, and
        /// RefreshDisplays restarts it whenever it skips a display.
        /// </summary>
        private DispatcherTimer dtRefreshDisplay = new DispatcherTimer();

        public OLEDDisplay[] Displays;
        public OLEDDisplay[][] VirtualDisplays = new OLEDDisplay[4][];
        public OLEDDisplay[] StaticDisplays;
        public OLEDDisplay[] CurrentlyActiveDisplays;
        public DxxxX OwnerBoss;

        /// <summary>
        /// Shares its owner's ID, so the display commands address the same unit as ID + 1.
        /// </summary>
        public DxxxS(Dxxx Main, DxxxX OwnerBoss) : base(Main, OwnerBoss.ID)
        {
            this.OwnerBoss = OwnerBoss;
            InitializeDisplays();
            dtRefreshDisplay.Interval = TimeSpan.FromMilliseconds(100);
            dtRefreshDisplay.Tick += DtRefreshDisplay_Tick;
        }

        public override void ResetDevice()
        {
            InitializeDisplays();
        }

        private void DtRefreshDisplay_Tick(object sender, EventArgs e)
        {
            dtRefreshDisplay.Stop();
            RefreshDisplays();
        }

        internal void InitializeDisplays()
        {
            for (int i = 0; i < VirtualDisplays.Length; i++)
            {
                VirtualDisplays[i] = new OLEDDisplay[8];
                for (int x = 0; x < VirtualDisplays[i].Length; x++)
                {
                    VirtualDisplays[i][x] = new OLEDDisplay(this) { No = x };
                    switch (i)
                    {
                        case 0: VirtualDisplays[i][x]._TextEncoderFunction = "Pan"; break;
                        case 1: VirtualDisplays[i][x]._TextEncoderFunction = "EQ"; break;
                        case 2: VirtualDisplays[i][x]._TextEncoderFunction = "Send"; break;
                        case 3: VirtualDisplays[i][x]._TextEncoderFunction = "FX"; break;
                    }
                }
            }

            Displays = new OLEDDisplay[8];
            StaticDisplays = new OLEDDisplay[8];
            for (int i = 0; i < Displays.Length; i++)
            {
                Displays[i] = new OLEDDisplay(this) { No = i };
                // Static displays are numbered ID * 8 + i + 1, so unit 1 gets tracks 9 to 16. Each
                // call appends eight new entries to Main.StaticDisplaysList.
                StaticDisplays[i] = new OLEDDisplay(this) { No = i, _TrackNo = (ID * 8) + i + 1 };
                Main.StaticDisplaysList.Add(StaticDisplays[i]);
            }

            //init default
            CurrentlyActiveDisplays = Displays;
        }

        /// <summary>
        /// Does nothing until the displays exist and Main is in connector mode. Text and track
        /// numbers come from CurrentlyActiveDisplays, while the throttle time and the VU meters
        /// always come from the physical Displays. refreshAll bypasses the throttle and the dirty
        /// flags, except for the VU meters.
        /// </summary>
        public void RefreshDisplays(bool refreshAll = false)
        {
            // Stopped first so a pending tick doesn't repeat this pass; it is started again below
            // if any display is skipped.
            dtRefreshDisplay.Stop();

            if (Displays == null || Displays[0] == null)
            {
                return;
            }

            if (!Main.IsInConnectorMode)
            {
                return;
            }

            // Track numbers go out as one command for all eight displays, so any flagged display
            // triggers a single send after the loop.
            bool refreshTrackNos = false;

            for (int i = 0; i < CurrentlyActiveDisplays.Length; i++)
            {
                //SLOW THINGS D O W N
                if(!refreshAll && (DateTime.Now.AddMilliseconds(-100) < Displays[i].LastRefresh))
                {
                    dtRefreshDisplay.Start();
                    continue;
                }
                Displays[i].LastRefresh = DateTime.Now;

                if (CurrentlyActiveDisplays[i].TextLineTopNeedsRefresh || refreshAll)
                {
                    CurrentlyActiveDisplays[i].TextLineTopNeedsRefresh = false;
                    UpdateText(CurrentlyActiveDisplays[i].TextLineTop, 1, i);
                }

                if (CurrentlyActiveDisplays[i].TextLineBottomNeedsRefresh || refreshAll)
                {
                    CurrentlyActiveDisplays[i].TextLineBottomNeedsRefresh = false;
                    UpdateText(CurrentlyActiveDisplays[i].TextLineBottom, 2, i);
                }

                if (CurrentlyActiveDisplays[i].TextEncoderFunctionNeedsRefresh || refreshAll)
                {
                    CurrentlyActiveDisplays[i].TextEncoderFunctionNeedsRefresh = false;
                    UpdateText(CurrentlyActiveDisplays[i].TextEncoderFunction, 3, i);
                }

                if (Displays[i].VUMeterLeftNeedsRefresh)
                {
                    Displays[i].VUMeterLeftNeedsRefresh = false;
                    UpdateVUMeter(i, false, Displays[i].VUMeterLeft);
                }

                if (Displays[i].VUMeterRightNeedsRefresh)
                {
                    Displays[i].VUMeterRightNeedsRefresh = false;
                    UpdateVUMeter(i, true, Displays[i].VUMeterRight);
                }

                if (CurrentlyActiveDisplays[i].TrackNoNeedsRefresh || refreshAll)
                {
                    CurrentlyActiveDisplays[i].TrackNoNeedsRefresh = false;
                    refreshTrackNos = true;
                }
            }

            if (refreshTrackNos)
            {
                SetDisplayTextTrackNo((ID + 1), new byte[] {
                                            (byte)CurrentlyActiveDisplays[0].TrackNo,
                                            (byte)CurrentlyActiveDisplays[1].TrackNo,
                                            (byte)CurrentlyActiveDisplays[2].TrackNo,
                                            (byte)CurrentlyActiveDisplays[3].TrackNo,
                                            (byte)CurrentlyActiveDisplays[4].TrackNo,
                                            (byte)CurrentlyActiveDisplays[5].TrackNo,
                                            (byte)CurrentlyActiveDisplays[6].TrackNo,
                                            (byte)CurrentlyActiveDisplays[7].TrackNo });
            }
        }

        /// <summary>
        /// Sent as channel pressure with the display number and level, on channel 1 for the right
        /// meter and channel 0 for the left.
        /// </summary>
        public void UpdateVUMeter(int vuNo, bool isRight, int val)
        {
            Main.SendMessage(MidiMessageType.ChannelPreasure, vuNo, val, isRight ? 1 : 0, ID);
        }

        public void UpdateText(string tx, int lineNo, int displayID)
        {
            if (string.IsNullOrEmpty(tx))
            {
                tx = "";
            }

            var e = Encoding.ASCII.GetBytes(tx);
            var fourPartsOfMessage = new byte[12];
            
            if (lineNo == 3)
            {
                fourPartsOfMessage = new byte[8];
            }

            for (int i = 0; i < fourPartsOfMessage.Length; i++)
            {
                if (e.Length <= i)
                {
                    fourPartsOfMessage[i] = 0;
                }
                else
                {
                    fourPartsOfMessage[i] = e[i];
                }
            }

            SetDisplayText((ID + 1), displayID, lineNo, 0, fourPartsOfMessage);
            SetDisplayText((ID + 1), displayID, lineNo, 4, fourPartsOfMessage);
            if (lineNo != 3)
                SetDisplayText((ID + 1), displayID, lineNo, 8, fourPartsOfMessage);
        }

        /// <summary>
        /// startPos selects which four bytes of text are sent, so text must hold at least startPos
        /// + 4 bytes. The second command byte is 35 or 36, depending on Device.ThisAppIsConnector.
        /// </summary>
        private void SetDisplayText(int slaveNo, int displayID, int line, int startPos, byte[] text)
        {
            Main.SendCommand(
                    new byte[] { 0x0a, (byte)(Device.ThisAppIsConnector ? 35 : 36), (byte)slaveNo, (byte)displayID, (byte)line, (byte)startPos,
                                                text[0+startPos], text[1+startPos], text[2+startPos], text[3+startPos] }, true);
        }

        /// <summary>
        /// Needs at least eight bytes, one track number per display. RefreshDisplays casts each
        /// TrackNo to byte, so numbers above 255 wrap.
        /// </summary>
        public void SetDisplayTextTrackNo(int slaveNo, byte[] text)
        {
            Main.SendCommand(
                    new byte[] { 0x0a, (byte)(Device.ThisAppIsConnector ? 37 : 38), (byte)slaveNo, 0,
                                                text[0], text[1], text[2], text[3],
                                                text[4], text[5], text[6], text[7]}, true);
        }
    }
}
