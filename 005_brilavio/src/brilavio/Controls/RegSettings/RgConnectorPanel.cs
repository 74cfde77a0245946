/*
 * Edits the descriptive fields of a set of RgConnector records, one record at a time, in a
 * collapsible panel. FillUI(array) builds the connector list, skipping D3 to D5, and records in
 * MapIndex which array slot each list entry stands for; RgConIdx resolves the slot shown now.
 * VerifyAndSet copies edits back into the same array when another connector is picked, when the
 * panel collapses, and when a caller asks for the result. Channel names stay in step with other
 * views through the ChannelNameChanged event and UpdateChannelName.
 */
using System;
using System.Windows.Forms;
using static brilavio.Registrator;
using System.Collections.Generic;

namespace brilavio.Controls.RegSettings
{
    public partial class RgConnectorPanel : UserControl, CollapsePanel, ChannelConfigInterface
    {
        private bool inited = false;
        private RgConnector[] mRgCons;
        private int mRgConIdx = -1;
        protected string mValidatingError;
        private bool mCollapsed = true;

        /// <summary>
        /// Indexed by the connector code's high nibble; index 0 is null, which String.Format prints
        /// as nothing, so those connectors show only a number.
        /// </summary>
        private static string[] conNamePrefix = { null, "CT", "D", "A" };
        private static string[] conDPinPrefix = { " пломба", " геркон", " питание" };


        /// <summary>
        /// Turns the combo index into an array index, or -1 when the list is empty or nothing is
        /// selected. Example: if array slots 2, 3 and 4 hold skipped connectors, combo index 2 maps
        /// to array slot 5.
        /// </summary>
        private int RgConIdx { get { return MapIndex.Count > 0 && mRgConIdx > -1 ? MapIndex[mRgConIdx] : -1; } }
        readonly List<int> MapIndex = new List<int>();

        public event EventHandler<EventArgs> CollapseChanged;
        public event Action<int, string> ChannelNameChanged;

        public RgConnectorPanel()
        {
            InitializeComponent();
            Settings.UpdateControlsFont(mCtlLabel);
            SetStyle();
            // 2010-01-01 stands for "no date": FillUI shows it for a null date and VerifyAndSet
            // stores it back as null.
            mCtlInstallationDtVal.Value = new DateTime(2010, 01, 01);
            mCtlCheckupDtVal.Value = new DateTime(2010, 01, 01);
        }

        public string ValidatingError { get { return mValidatingError; } }

        /// <summary>
        /// High nibble picks the group, low nibble the number. Example: 0x2F gives OUT1 and 0x2B
        /// gives OUT5; 0x12 gives CT3; 0x23 gives D4 followed by conDPinPrefix[1].
        /// </summary>
        public static string GetConName(byte n)
        {
            int major = ( n >> 4 );
            int minor = ( n & 0x0f );
            if( ( major == 2 ) && ( minor > 10 ) )
                return String.Format( "OUT{0}", 16 - minor );
            else
                return String.Format( "{0}{1}{2}", conNamePrefix[major], minor + 1,
                    ( major == 2 && minor > 1 && minor < 5 ) ? conDPinPrefix[minor - 2] : "" );
        }
        
        /// <summary>
        /// The array is kept by reference, so later edits land in the caller's array. inited stays
        /// false while rebuilding so the selection event raised below does not copy the old form
        /// into the new records; an empty array leaves inited false and the list empty.
        /// </summary>
        public void FillUI( RgConnector[] rgCons)
        {
            inited = false;
            mRgCons = rgCons;

            mCtlConnectorVal.Items.Clear();
            MapIndex.Clear();

            if (mRgCons.Length>0)
            {
                List<string> vitems = new List<string>();
                for (int i = 0; i < mRgCons.Length; i++)
                {
                    int major = (mRgCons[i].connector >> 4);
                    int minor = (mRgCons[i].connector & 0x0f);
                    if ((major == 2) && (minor > 1) && (minor < 5))// входные клеммы счетчиков, номера > 1
                    continue;
                    vitems.Add(GetConName(mRgCons[i].connector));
                    MapIndex.Add(i);
                }
                mCtlConnectorVal.Items.AddRange( vitems.ToArray() );

                // mRgConIdx is assigned before SelectedIndex, so RgConIdx is already valid when
                // the selection event fires.
                if(mCtlConnectorVal.Items.Count>0)
                    mCtlConnectorVal.SelectedIndex = mRgConIdx = 0;
            
                if(RgConIdx > -1)
                    FillUI(mRgCons[RgConIdx]);

                mCtlConnectorVal.SelectedIndexChanged += mCtlConnectorVal_SelectedIndexChanged;
                inited = true;
            }
        }

        private void FillUI(RgConnector rgCon)
        {
            mCtlChannelNameVal.Text = rgCon.channel_name;
            mCtlEquipmentNameVal.Text = rgCon.equipment_name;
            mCtlManufactureNumberVal.Text = rgCon.manufacture_number;
            mCtlInfoVal.Text = rgCon.info;
            mCtlInstallationDtVal.Value = rgCon.dt_installation != null ? (DateTime)rgCon.dt_installation : new DateTime( 2010, 01, 01 );
            mCtlCheckupDtVal.Value = rgCon.dt_checkup != null ? (DateTime)rgCon.dt_checkup : new DateTime( 2010, 01, 01 );
            mCtlNodeVal.Text = rgCon.note;
        }

        /// <summary>
        /// Saves the form into the shown record and hands back the same array, or null when it is
        /// unset or empty; the result is always true.
        /// </summary>
        public bool VerifyAndSet( out RgConnector[] rgCons)
        {
            VerifyAndSet();
            rgCons = (mRgCons != null && mRgCons.Length > 0) ? mRgCons : null;
            return true;
        }

        /// <summary>
        /// Does nothing when there is no array or no record is shown.
        /// </summary>
        private bool VerifyAndSet()
        {
            if (mRgCons==null || mRgCons.Length==0 || RgConIdx == -1)
                return true;

            string s = mCtlChannelNameVal.Text;
            mRgCons[RgConIdx].channel_name = s;

            s = mCtlEquipmentNameVal.Text;
            mRgCons[RgConIdx].equipment_name = s;

            s = mCtlManufactureNumberVal.Text;
            mRgCons[RgConIdx].manufacture_number = s;

            s = mCtlInfoVal.Text;
            mRgCons[RgConIdx].info = s;

            Date dt_installation = new Date( mCtlInstallationDtVal.Value );
            mRgCons[RgConIdx].dt_installation = dt_installation == new Date( 2010, 01, 01 ) ? null : (Date?) dt_installation;

            Date dt_checkup = new Date( mCtlCheckupDtVal.Value );
            mRgCons[RgConIdx].dt_checkup = dt_checkup == new Date( 2010, 01, 01 ) ? null : (Date?) dt_checkup;

            s = mCtlNodeVal.Text;
            mRgCons[RgConIdx].note = s;

            return true;
        }

        void mCtlConnectorVal_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!inited) return;

            // Saves edits into the previous record before mRgConIdx moves; swapping these steps
            // would write the old form into the new record.
            VerifyAndSet();
            
            mRgConIdx = mCtlConnectorVal.SelectedIndex;
            if (mRgConIdx > -1)
            {
                RgConnector rgCon = mRgCons[RgConIdx];
                FillUI( rgCon );
            }
        }
        public bool Collapsed
        {
            get
            {
                return mCollapsed;
            }
            set
            {
                if ( mCollapsed != value )
                { 
                    mCollapsed = value;
                    // Collapsed height is the caption strip's bottom edge, 28 with the designer
                    // layout; expanded height is the full 381.
                    Height = mCollapsed ? RgConnectorCaptionPanel.Top + RgConnectorCaptionPanel.Height : 381;
                    // The fields get hidden, so edits are saved first.
                    if (mCollapsed) VerifyAndSet();
                    SetCaptionStyle();
                    if ( CollapseChanged != null )
                        CollapseChanged( this, new EventArgs() );
                }
            }
        }

        private void mCtlCollapse_Click(object sender, EventArgs e)
        {
            Collapsed = !Collapsed;
        }

        /// <summary>
        /// Applies a name changed elsewhere to each record with this connector code, and to the
        /// text box if the shown record has that code; it raises no ChannelNameChanged.
        /// </summary>
        public void UpdateChannelName( int connector, string channel_name )
        {
            if ( mRgCons == null || mRgCons.Length == 0 || mRgConIdx == -1 )
                return;
            if ( mRgCons[RgConIdx].connector == connector )
            {
                mCtlChannelNameVal.Text = channel_name;
            }
            for ( int i = 0; i < mRgCons.Length; i++ )
            {
                if ( mRgCons[i].connector == connector )
                {
                    mRgCons[i].channel_name = channel_name;
                }
            }
        }

        /// <summary>
        /// Announces the typed name with the shown record's connector code; the record itself
        /// changes only in VerifyAndSet.
        /// </summary>
        private void mCtlChannelNameVal_Leave(object sender, EventArgs e)
        {
            if ( mRgCons == null || mRgCons.Length == 0 || mRgConIdx == -1 )
                return;
            if ( ChannelNameChanged != null )
                ChannelNameChanged( mRgCons[RgConIdx].connector, mCtlChannelNameVal.Text );
        }

        void SetStyle()
        {
            FactoryStylized.ControlEvent(mCtlConnectorVal);
            SetCaptionStyle();
        }

        void SetCaptionStyle()
        {
            // While collapsed the caption uses the Disabled look.
            FactoryStylized.SetControlColor(RgConnectorCaptionPanel,
                            ObjectStyleEnum.caption_level1,
                            Collapsed ? TypeControlEvent.Disabled : TypeControlEvent.None);
        }


    }
}
