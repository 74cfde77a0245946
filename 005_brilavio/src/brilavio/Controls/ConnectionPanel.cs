/*
 * Lets the user choose a COM port, open the port, then open the device protocol, and open a
 * monitor. Init must run after construction: it fills the port list and subscribes to StateUpdated
 * on the shared Connection instance. From then on, each state change rebuilds the button states,
 * icons, tooltips, spinner and status text. Button clicks only forward requests to that same
 * Connection instance, which reports the result back through StateUpdated.
 */
using System;
using System.Windows.Forms;
using Util;

namespace brilavio.Controls
{
  public partial class ConnectionPanel : UserControl
  {
    public event Action DevMonitorOpened;

    public ConnectionPanel()
    {
      InitializeComponent();
      SetStyle();
    }

    public void SetStyle()
    {
      FactoryStylized.ControlEvent(mCtlComPortValue);
      FactoryStylized.ControlEvent(mCtlConnect);
      FactoryStylized.ControlEvent(mCtlProtocolConnect);
      FactoryStylized.ControlEvent(mCtlMonitor);
    }

    /// <summary>
    /// Each call adds another StateUpdated subscription, and each subscription handles every later
    /// state change.
    /// </summary>
    public void Init()
    {
      Singleton<Connection>.Instance.RefreshComPorts(mCtlComPortValue);
      Singleton<Connection>.Instance.StateUpdated += UpdateStateUC;
    }

    /// <summary>
    /// Invoke blocks the raising thread until the UI update has finished on the control's thread.
    /// </summary>
    private void UpdateStateUC(Connection.ConnectingState state, string uid)
    {
      // Проверяем необходимость вызова через Invoke (для обработки события из другого потока)
      if (InvokeRequired)
        Invoke(new MethodInvoker(delegate { UpdateStateUserControl(state, uid); }));
      else
        UpdateStateUserControl(state, uid);
    }

    private void UpdateStateUserControl(Connection.ConnectingState state, string uid)
    {
      mCtlComPortValue.Enabled = (state == Connection.ConnectingState.Disconnected);

      // This depends only on the combo box text, not on the state, so a selected port that is not
      // "--" keeps the button enabled while connecting.
      mCtlConnect.Enabled = (mCtlComPortValue.Text != "--");
      mCtlConnect.ImageKey = (state == Connection.ConnectingState.Disconnected) ? "start" : "stop";

      switch (state)
      {
        case Connection.ConnectingState.Connecting:
          mCtlConnect.Visible = false;
          // The spinner takes the hidden button's place. StopConnectProgress makes both buttons
          // visible again.
          StartConnectProgress(mCtlConnect.Left, mCtlConnect.Top);
          break;
        
        case Connection.ConnectingState.ProtocolConnecting:
          mCtlProtocolConnect.Visible = false;
          StartConnectProgress(mCtlProtocolConnect.Left, mCtlProtocolConnect.Top);
          break;
        
        case Connection.ConnectingState.ProtocolConnected:
          // A null uid puts back the default "ID" caption.
          mCtlDeviceName.Text = (uid == null) ? "ID" : uid;
          StopConnectProgress();
          break;
      
        // Disconnected, Connected and any other state stop the spinner and bring back whichever
        // button it replaced.
        default:
          StopConnectProgress();
          break;
      }

      mCtlToolTip.SetToolTip(mCtlConnect, (state == Connection.ConnectingState.Disconnected) ? "Подключиться к порту" : "Отключиться от порта");
      // Relies on enum declaration order: Connected and every state declared after it (the
      // protocol states) enable this button, as on the new panel.
      mCtlProtocolConnect.Enabled = (state >= Connection.ConnectingState.Connected);
      mCtlProtocolConnect.ImageKey = (state == Connection.ConnectingState.ProtocolConnected) ? "connect" : "disconnect";
      mCtlToolTip.SetToolTip(mCtlProtocolConnect, (state == Connection.ConnectingState.ProtocolConnected) ? "Отключиться от устройства" : "Подключиться к устройству");
      // Passing null makes UpdateStatusText take the state's own text.
      UpdateStatusText(null, state);
    }

    private void StartConnectProgress(int left, int top)
    {
      mCtlConnectProgress.Left = left;
      mCtlConnectProgress.Top = top;
      mCtlConnectProgress.Visible = true;
      mCtlConnectProgress.Start();
    }

    private void StopConnectProgress()
    {
      mCtlConnectProgress.Stop();
      mCtlConnectProgress.Visible = false;
      mCtlConnect.Visible = true;
      mCtlProtocolConnect.Visible = true;
    }

    private void UpdateStatusText(string text_, Connection.ConnectingState state)
    {
      // StateText is indexed by the enum's integer value, so its entries must follow the enum's
      // declaration order.
      string text = text_ ?? Connection.StateText[(int)state];

      if (mCtlStatus.InvokeRequired)
        mCtlStatus.Invoke(new MethodInvoker(delegate { mCtlStatus.Text = text; }));
      else
        mCtlStatus.Text = text;
    }

    private void mCtlConnect_Click(object sender, EventArgs e)
    {
      // The combo box text is used as the port name.
      Singleton<Connection>.Instance.StartConnect(mCtlComPortValue.Text);
    }

    private void mCtlProtocolConnect_Click(object sender, EventArgs e)
    {
      Singleton<Connection>.Instance.StartProtocolConnect();
    }

    private void mCtlMonitor_Click(object sender, EventArgs e)
    {
      DevMonitorOpened?.Invoke();
    }

    /// <summary>
    /// Off the UI thread, the method calls itself again through Invoke, so the Enabled change
    /// always runs on the button's thread.
    /// </summary>
    public void ChangeDevMonitorState(bool state)
    {
      if (mCtlMonitor.InvokeRequired)
      {
        mCtlMonitor.Invoke((MethodInvoker)delegate
        {
          ChangeDevMonitorState(state);
        });
      }
      else
        mCtlMonitor.Enabled = state;
    }

    // При открытии списка COM-портов
    private void mCtlComPortValue_DropDown(object sender, EventArgs e)
    {
      // The port list is rebuilt each time the list opens, so ports attached since the last
      // refresh appear.
      Singleton<Connection>.Instance.RefreshComPorts(mCtlComPortValue);
    }

    private void mCtlComPortValue_DropDownClosed(object sender, EventArgs e)
    {
      // The port is handed to Connection only when the list closes, not while the user moves
      // through the entries.
      Singleton<Connection>.Instance.SetComPort(mCtlComPortValue);
    }

    public void RefreshAndSetComPort()
    {
      Singleton<Connection>.Instance.RefreshAndSetComPort(mCtlComPortValue);
    }
  }
}
