using System;
using System.Windows.Forms;
using IPAddressControlLib;
using Xunit;

namespace Tests.P001
{
    // IPAddressControl as 005 uses it: addresses kept as an int (BitConverter over the address bytes), and typed in.
    public class IPAddressControlTests
    {
        [Fact]
        public void Address_bytes_go_in_and_come_out_in_field_order()
        {
            using (var ip = new IPAddressControl { Text = "..." })
            {
                Assert.Equal(new byte[4], ip.GetAddressBytes());

                ip.SetAddressBytes(BitConverter.GetBytes(0x0A01A8C0));
                Assert.Equal("192.168.1.10", ip.Text);
                Assert.Equal(new byte[] { 192, 168, 1, 10 }, ip.GetAddressBytes());
                Assert.Equal(0x0A01A8C0, BitConverter.ToInt32(ip.GetAddressBytes(), 0));

                ip.Text = "10.300.x7.1";
                Assert.Equal("10.255.7.1", ip.Text);
            }
        }

        [Fact]
        public void Typing_fills_the_fields_by_their_rules()
        {
            using (var form = new Form())
            {
                var ip = new IPAddressControl();
                form.Controls.Add(ip);
                form.Show();
                ip.Focus();
                ip.ActiveControl = ip.Controls[0];

                // A third digit or a dot moves on, a value above 255 becomes 255, other keys are ignored,
                // and a dot in an empty field stays there.
                MaskedTextBoxTests.Type(ip, "1x0.999.0.07");
                Assert.Equal("10.255.0.07", ip.Text);
                Assert.Same(ip.Controls[3], ip.ActiveControl);

                // Leaving a field trims its leading zeros.
                ip.ActiveControl = ip.Controls[0];
                Assert.Equal("10.255.0.7", ip.Text);
            }
        }
    }
}
