/*
 * Scans a range of IPv4 addresses that share their first three parts, sending one HTTP GET for
 * /mibevo.mibevo to each address and listing every reply of exactly 3157 bytes. SearchBtn_Click
 * checks both ends with ParseAddress and starts AskPacket for every address at once. After all
 * requests finish, it rebuilds Program.DetectedAmps and the list view in address order. Addresses
 * already among Program.GlobalInfo.Amplifiers are marked as attached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace MIBEVO.AmpControl
{
    public partial class AmpSearch : Form
    {
        /// <summary>
        /// Finds amplifiers on the network: every address of a range is asked for its status packet.
        /// </summary>
        public AmpSearch()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returns the four parts of a dotted address, or null when it is not one.
        /// </summary>
        private static byte[] ParseAddress(string Address)
        {
            string[] Parts = Address.Trim().Split('.');
            byte[] ret = new byte[4];
            if (Parts.Length != 4) return null;
            for (int i = 0; i < 4; i++)
            {
                if (!byte.TryParse(Parts[i], out ret[i])) return null;
            }
            return ret;
        }

        /// <summary>
        /// Returns the amplifier's status packet, or null when nothing answers in time.
        /// </summary>
        private static async Task<byte[]> AskPacket(string Address)
        {
            using (var client = new HttpClient())
            {
                // Each address waits at most one second. Any failure, whether a timeout, a refused
                // connection or an error status, comes back as null through the catch.
                client.Timeout = TimeSpan.FromMilliseconds(1000);
                try
                {
                    // ConfigureAwait(false) lets this continue off the UI thread, which
                    // SearchBtn_Click blocks in Task.WaitAll. Without it, the continuation would
                    // wait for that blocked thread.
                    return await client.GetByteArrayAsync("http://" + Address + "/mibevo.mibevo").ConfigureAwait(false);
                }
                catch
                {
                    return null;
                }
            }
        }

        private void SearchBtn_Click(object sender, EventArgs e)
        {
            byte[] From = ParseAddress(FirstIpTxt.Text);
            byte[] To = ParseAddress(LastIpTxt.Text);
            if (From == null || To == null || From[0] != To[0] || From[1] != To[1] || From[2] != To[2] || From[3] > To[3])
            {
                MessageBox.Show("Give two addresses with the same first three parts, the first not above the last.");
                return;
            }

            string Prefix = From[0] + "." + From[1] + "." + From[2] + ".";
            List<string> Addresses = new List<string>();
            // i is an int, so a range ending at 255 stops after 255 instead of wrapping as a byte
            // would. For example, 10 to 12 gives .10, .11 and .12.
            for (int i = From[3]; i <= To[3]; i++) Addresses.Add(Prefix + i);
            // All requests start together, so the whole scan takes about as long as the slowest
            // reply. Packets[i] belongs to Addresses[i], and the loop below relies on that.
            Task<byte[]>[] Packets = Addresses.Select(a => AskPacket(a)).ToArray();
            Task.WaitAll(Packets);

            // Earlier results are cleared only after the new scan has finished waiting.
            Program.DetectedAmps.Clear();
            ResultList.Items.Clear();
            for (int i = 0; i < Addresses.Count; i++)
            {
                byte[] Packet = Packets[i].Result;
                // A missing reply, or one of any other length, is not taken as an amplifier.
                if (Packet == null || Packet.Length != 3157) continue;

                Program.SearchRecord Found = new Program.SearchRecord();
                Found.IPAddress = Addresses[i];
                Found.Model = AMPControl.GetStringFromPacket(28, Packet);
                // The address text is compared exactly with each stored IP. The addresses here are
                // built without leading zeros.
                Found.Attached = Program.GlobalInfo.Amplifiers.Exists(a => a.IP == Addresses[i]) ? "Yes" : "No";
                Program.DetectedAmps.Add(Found);
                ResultList.Items.Add(new ListViewItem(new[] { Found.IPAddress, Found.Model, Found.Attached }));
            }
        }
    }
}
