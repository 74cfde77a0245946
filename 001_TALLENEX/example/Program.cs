/*
 * Builds one window that drives each control. The connection button runs the settings dialog
 * limited to serial interfaces, then opens the chosen port, writes one ASCII line, closes it and
 * shows either the byte count or the error in a label. The masked box and the two address boxes
 * are set up once in the constructor. The round-trip button reads the address as four bytes, packs
 * them into an int and writes them back into a read-only copy.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using IPAddressControlLib;
using OptProgressControl;
using TALLENEX.CustomControls.Con;

namespace TallenexExample
{
	/// <summary>
	/// Shows the TALLENEX controls at work: the connection dialog and the port it opens, the
	/// spinner, a masked number box and an IP address box.
	/// </summary>
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.Run(new ExampleForm());
		}
	}

	class ExampleForm : Form
	{
		private readonly CircularProgressControl spinner = new CircularProgressControl();
		private readonly Label portState = new Label();
		private readonly MaskedTextBox.MaskedTextBox number = new MaskedTextBox.MaskedTextBox();
		private readonly IPAddressControl address = new IPAddressControl();
		private readonly IPAddressControl copy = new IPAddressControl();
		private readonly Label addressBytes = new Label();

		public ExampleForm()
		{
			Text = "TALLENEX example";
			ClientSize = new Size(440, 230);

			Button connect = new Button { Text = "Connection...", Location = new Point(12, 12), Size = new Size(110, 26) };
			connect.Click += OnConnect;
			portState.SetBounds(130, 17, 300, 20);
			portState.Text = "No port opened yet";
			spinner.SetBounds(12, 48, 40, 40);

			Label numberLabel = new Label { Text = "Number (-100..100, 2 decimals):", Location = new Point(12, 106), AutoSize = true };
			number.SetBounds(230, 102, 100, 22);
			number.Masked = MaskedTextBox.Mask.Decimal;
			// Three digits before the separator leave room for 100, and two after it allow
			// hundredths; Negative lets the Decimal mask take a leading minus sign.
			number.Integral = 3;
			number.Fractional = 2;
			number.Negative = true;
			// Typing is refused once a positive value passes 100 or a negative one passes -100,
			// and leaving the box clamps any remaining out-of-range number to these bounds.
			number.Min = -100;
			number.Max = 100;

			Label addressLabel = new Label { Text = "Address:", Location = new Point(12, 144), AutoSize = true };
			address.SetBounds(100, 140, 146, 22);
			address.SetAddressBytes(new byte[] { 127, 0, 0, 1 });
			Button roundTrip = new Button { Text = "Round trip", Location = new Point(256, 139), Size = new Size(90, 26) };
			roundTrip.Click += OnRoundTrip;
			Label copyLabel = new Label { Text = "Copy:", Location = new Point(12, 180), AutoSize = true };
			copy.SetBounds(100, 176, 146, 22);
			copy.ReadOnly = true;
			addressBytes.SetBounds(256, 180, 180, 40);

			Controls.AddRange(new Control[] { connect, portState, spinner, numberLabel, number, addressLabel, address, roundTrip, copyLabel, copy, addressBytes });
			Load += (s, e) => spinner.Start();
		}

		private void OnConnect(object sender, EventArgs e)
		{
			using (Form_ConSettings settings = new Form_ConSettings(Form_ConSettings.InterfaceMask.Serial))
			{
				settings.ShowDialog(this);
				Connection connection = settings.Connection;
				if (connection == null)
				{
					portState.Text = "No port chosen";
					return;
				}
				// The port name is read before the try so that the catch can put it into the error
				// text.
				string port = settings.ComConfig.port;
				try
				{
					connection.Open();
					byte[] message = Encoding.ASCII.GetBytes("hello from the TALLENEX example\r\n");
					connection.Write(message, 0, message.Length);
					connection.Close();
					portState.Text = string.Format("Wrote {0} bytes to {1}", message.Length, port);
				}
				catch (Exception ex)
				{
					portState.Text = port + ": " + ex.Message;
				}
			}
		}

		/// <summary>
		/// Passes the address through an int the way the main program stores it, into the copy.
		/// </summary>
		private void OnRoundTrip(object sender, EventArgs e)
		{
			byte[] bytes = address.GetAddressBytes();
			int stored = BitConverter.ToInt32(bytes, 0);
			copy.SetAddressBytes(BitConverter.GetBytes(stored));
			addressBytes.Text = string.Format("bytes {0}\nint {1}", string.Join(",", bytes), stored);
		}
	}
}
