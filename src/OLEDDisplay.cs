/*
 * One small display of a unit: its number, two text lines, the encoder-function line, the track
 * number and the two VU meters. Each value set through its property is flagged as needing a
 * refresh and asks its DxxxS to refresh, which sends only the flagged parts. The fields starting
 * with an underscore set a value without flag or refresh.
 */
namespace ObbeNor
{
    public class OLEDDisplay
    {
        private readonly DxxxS display;

        public int No;
        public int ExNo;
        public DateTime LastRefresh;

        public int _TrackNo;
        public string _TextLineTop;
        public string _TextLineBottom;
        public string _TextEncoderFunction;
        private int _VUMeterLeft;
        private int _VUMeterRight;

        public bool TrackNoNeedsRefresh;
        public bool TextLineTopNeedsRefresh;
        public bool TextLineBottomNeedsRefresh;
        public bool TextEncoderFunctionNeedsRefresh;
        public bool VUMeterLeftNeedsRefresh;
        public bool VUMeterRightNeedsRefresh;

        /// <summary>
        /// ExNo is the unit's ID, the index of its extension.
        /// </summary>
        public OLEDDisplay(DxxxS display)
        {
            this.display = display;
            ExNo = display.ID;
        }

        private void MarkForRefresh(ref bool needsRefresh)
        {
            needsRefresh = true;
            display.RefreshDisplays();
        }

        public int TrackNo
        {
            get { return _TrackNo; }
            set
            {
                _TrackNo = value;
                MarkForRefresh(ref TrackNoNeedsRefresh);
            }
        }

        public string TextLineTop
        {
            get { return _TextLineTop; }
            set
            {
                _TextLineTop = value;
                MarkForRefresh(ref TextLineTopNeedsRefresh);
            }
        }

        public string TextLineBottom
        {
            get { return _TextLineBottom; }
            set
            {
                _TextLineBottom = value;
                MarkForRefresh(ref TextLineBottomNeedsRefresh);
            }
        }

        public string TextEncoderFunction
        {
            get { return _TextEncoderFunction; }
            set
            {
                _TextEncoderFunction = value;
                MarkForRefresh(ref TextEncoderFunctionNeedsRefresh);
            }
        }

        public int VUMeterLeft
        {
            get { return _VUMeterLeft; }
            set
            {
                _VUMeterLeft = value;
                MarkForRefresh(ref VUMeterLeftNeedsRefresh);
            }
        }

        public int VUMeterRight
        {
            get { return _VUMeterRight; }
            set
            {
                _VUMeterRight = value;
                MarkForRefresh(ref VUMeterRightNeedsRefresh);
            }
        }
    }
}
