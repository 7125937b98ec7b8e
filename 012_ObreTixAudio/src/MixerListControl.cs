/*
 * Wraps a mixer control whose value is the index of one selected item in a list. GetValue and
 * SetValue each build a details block through GetMixerControlDetails, exchange one 4-byte entry
 * per item with the mixer, and free the unmanaged buffer in a finally block. Lines separately
 * reads the item texts and maps each item to a source line of the owning DestinationLine, caching
 * the result.
 */
using System;

namespace ObreTix.Audio
{
    /// <summary>
    /// MixerListControl class provides a themes list box for mono line.
    /// </summary>
    public class MixerListControl : MixerControl
    {
        /// <summary>
        /// Cache built on the first Lines read; entries stay null for items with no matching source
        /// line.
        /// </summary>
        private MixerLine[] _lines;
        internal MixerListControl(MixerLine mixerLine, WinApi.MIXERCONTROL mc) : base(mixerLine, mc) { }
        #region Base class overrided methods/properties
        protected override int GetValue()
        {
            WinApi.MIXERCONTROLDETAILS mxcd = this.GetMixerControlDetails();
            try
            {
                WinApi.mixerGetControlDetails(this.MixerID, ref mxcd, 0);
                for (int i = 0; i < mxcd.cMultipleItems; i++)
                {
                    // Each item occupies 4 bytes, the same stride SetValue writes, and the first
                    // nonzero item wins. Example: entries 0,1,1 return 1.
                    int v = System.Runtime.InteropServices.Marshal.ReadInt32(mxcd.paDetails, i * 4);
                    if (v != 0) return i;
                }
                // Also reached when the control reports zero items.
                return -1;
            }
            finally
            {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(mxcd.paDetails);
            }
        }
        
        /// <summary>
        /// Same layout as GetMixerControlDetails but sized for list-text entries: one channel times
        /// the entry size times the item count, allocated with AllocHGlobal.
        /// </summary>
        private ObreTix.Audio.WinApi.MIXERCONTROLDETAILS GetMixerControlDetailsListText()
        {
            WinApi.MIXERCONTROLDETAILS mxcd = new ObreTix.Audio.WinApi.MIXERCONTROLDETAILS();
            mxcd.cbStruct = (uint)ObreTix.Audio.Helper.SizeOfMIXERCONTROLDETAILS;
            mxcd.dwControlID = _mc.dwControlID;
            mxcd.cMultipleItems = (uint)_mc.cMultipleItems;
            mxcd.cChannels = 1;
            mxcd.cbDetails = (uint)ObreTix.Audio.Helper.SizeOfMIXERCONTROLDETAILS_LISTTEXT;
            int cbDetails = (int)(mxcd.cChannels * mxcd.cbDetails * _mc.cMultipleItems);
            IntPtr pDetails = System.Runtime.InteropServices.Marshal.AllocHGlobal(cbDetails);
            mxcd.paDetails = pDetails;
            return mxcd;
        }
        
        public MixerLine[] Lines
        {
            get
            {
                if (_lines == null)
                {
                    // The owning line is cast to DestinationLine, so a list control on any other
                    // line type throws InvalidCastException here.
                    MixerLine[] sources = ((DestinationLine)this.MixerLine).Sources;
                    WinApi.MIXERCONTROLDETAILS mxcd = this.GetMcd();
                    this._lines = new MixerLine[mxcd.cMultipleItems];
                    for (int i = 0; i < mxcd.cMultipleItems; i++)
                    {
                        // The address of entry i is the buffer start plus i entry sizes; going
                        // through ToInt64 keeps the arithmetic valid for 64-bit pointers.
                        IntPtr pDetail = new IntPtr(mxcd.paDetails.ToInt64() + ObreTix.Audio.Helper.SizeOfMIXERCONTROLDETAILS_LISTTEXT * i);
                        WinApi.MIXERCONTROLDETAILS_LISTTEXT mxcdlt = (WinApi.MIXERCONTROLDETAILS_LISTTEXT)System.Runtime.InteropServices.Marshal.PtrToStructure(pDetail, ObreTix.Audio.Helper.typeOfMIXERCONTROLDETAILS_LISTTEXT);
                        foreach (MixerLine mxl in sources)
                        {
                            // Items are matched to sources by comparing the entry's dwParam1 with
                            // MixerLineID.
                            if (mxl.MixerLineID == mxcdlt.dwParam1)
                            {
                                _lines[i] = mxl;
                                break;
                            }
                        }
                    }
                }
                return this._lines;
            }
        }

        private WinApi.MIXERCONTROLDETAILS GetMcd()
        {
            WinApi.MIXERCONTROLDETAILS mxcd = this.GetMixerControlDetailsListText();
            WinApi.mixerGetControlDetails(this.MixerID, ref mxcd, 1);
            return mxcd;
        }

        protected override void SetValue(int value)
        {
            WinApi.MIXERCONTROLDETAILS mxcd = this.GetMixerControlDetails();
            try
            {
                for (int i = 0; i < mxcd.cMultipleItems; i++)
                {
                    // One entry per item: 1 at the selected index and 0 elsewhere. Example: value
                    // 2 with four items writes 0,0,1,0; a value outside 0 to count-1 writes all
                    // zeros.
                    System.Runtime.InteropServices.Marshal.WriteInt32(mxcd.paDetails, i * 4,
                        i == value ? 0x00000001 : 0x00000000);
                }
                WinApi.mixerSetControlDetails(this.MixerID, ref mxcd,
                    0x80000000);
            }
            finally
            {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(mxcd.paDetails);
            }
        }

        /// <summary>
        /// The caller owns paDetails and must free it with FreeHGlobal.
        /// </summary>
        private WinApi.MIXERCONTROLDETAILS GetMixerControlDetails()
        {
            WinApi.MIXERCONTROLDETAILS mxcd = new ObreTix.Audio.WinApi.MIXERCONTROLDETAILS();
            mxcd.cbStruct = (uint)ObreTix.Audio.Helper.SizeOfMIXERCONTROLDETAILS;
            mxcd.dwControlID = _mc.dwControlID;
            mxcd.cMultipleItems = _mc.cMultipleItems;
            mxcd.cChannels = 1;
            mxcd.cbDetails = (uint)ObreTix.Audio.Helper.SizeOfMIXERCONTROLDETAILS_SIGNED;
            int cbDetails = (int)(mxcd.cChannels * mxcd.cbDetails * _mc.cMultipleItems);
            IntPtr pDetails = System.Runtime.InteropServices.Marshal.AllocHGlobal(cbDetails);
            mxcd.paDetails = pDetails;
            return mxcd;
        }
        #endregion
    }
}
