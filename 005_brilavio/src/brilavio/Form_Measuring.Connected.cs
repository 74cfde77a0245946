using System.Windows.Forms;

using Protocol.Frame.Mux;

namespace brilavio
{
    // The connected device: Form_Main hands the window its list item and UidFrame when the link comes up or drops.
    public partial class Form_Measuring : Form
    {
        /// <summary>The device connected now, null while none is.</summary>
        private RegistratorListViewItem ConnectedItem;

        /// <summary>
        /// Called by Form_Main before the form is shown, with the link's present state.
        /// </summary>
        public void Prepare(UidFrame uidFrame, RegistratorListViewItem connectedItem)
        {
            UpdateOnConnectState(uidFrame, connectedItem);
        }

        /// <summary>
        /// Called by Form_Main when a device connects or the link drops: the readings of the new
        /// device start from an empty table row and a fresh CSV archive file; without a device
        /// the polling stops.
        /// </summary>
        public void UpdateOnConnectState(UidFrame uidFrame, RegistratorListViewItem connectedItem)
        {
            bool changed = ConnectedItem != connectedItem;
            ConnectedItem = connectedItem;
            if (changed)
            {
                StopMeasureDataToCsvArchive();
                mTimerSaveFile.Start();
                mResFrame = null;
                for (int i = 0; i < modbusValues.Length; i++) modbusValues[i] = null;
            }
            LoadChannelsEn(connectedItem?.Rg.mPassport.uid);
            mCtlImei.Text = string.IsNullOrEmpty(connectedItem?.Rg.mPassport.imei) ? "?" : connectedItem.Rg.mPassport.imei;
            UpdateOnGetUidState(uidFrame);
            MeasureBtnRefresh();
            if (connectedItem == null)
                mTimer.Stop();
            else if (changed && IsHandleCreated)
                mCtlTab_SelectedIndexChanged(mCtlTab, System.EventArgs.Empty);
        }
    }
}
