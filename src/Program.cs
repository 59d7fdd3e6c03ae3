/*
 * Starts the Windows Forms application and runs AMPControl as its main form, and keeps
 * process-wide static lists of amplifiers and groups, a send counter and a refresh flag. It also
 * defines its own Amplifier and AmpGroup XML types, separate from the ones nested in AMPControl.
 * Program.Amplifier has an extra Avaiable flag, and XMLModel holds both lists under a LoginArea
 * root.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace MIBEVO.AmpControl
{
    static class Program
    {
        static public int HTTPSendCounter { get; set; }

        public static bool RefreshNodes = false;
        public static class GlobalInfo
        {
            public static List<Amplifier> GroupDetails = new List<Amplifier>();
            public static List<Amplifier> Amplifiers = new List<Amplifier>();
            public static List<AmpGroup> Groups = new List<AmpGroup>();
        }

        // Structures to deserialize
        [XmlRoot("LoginArea")]
        public class XMLModel
        {
            public List<Amplifier> Amplifiers = new List<Amplifier>();
            public List<AmpGroup> Groups = new List<AmpGroup>();
        }

        /// <summary>
        /// Same XML root name as AMPControl.Amplifier, yet a distinct type, so a list of one cannot
        /// hold items of the other.
        /// </summary>
        [XmlRoot("Amplifier")]
        public class Amplifier
        {
            public bool Avaiable { get; set; }

            public bool GangingChannelsVol { get; set; }
            public bool GangingChannelsSens { get; set; }
            public bool GangingChannelsLim { get; set; }

            public string IP { get; set; }
            public string Name { get; set; }
            public string NameDetails { get; set; }

            public Guid GroupId { get; set; }
            public int SetVolumeCHA { get; set; }
            public int SetVolumeCHB { get; set; }

            public int SetSensCHA { get; set; }
            public int SetSensCHB { get; set; }

            public int SetLimiterCHA { get; set; }
            public int SetLimiterCHB { get; set; }

            public bool MuteStateCHA { get; set; }
            public bool MuteStateCHB { get; set; }

            public string Model { get; set; }
            public int Type { get; set; }
        }

        [XmlRoot("AmpGroup")]
        public class AmpGroup
        {
            [XmlElement("Id")]
            public Guid Id { get; set; }
            [XmlElement("Group")]
            public string Group { get; set; }

            [XmlElement("GroupDescription")]
            public string GroupDescription { get; set; }
        }

        public class SearchRecord // Used for detecting amps in LAN
        {
            public string IPAddress { get; set; }
            public string Model { get; set; }
            public string Attached { get; set; }
        }

        public static List<SearchRecord> DetectedAmps = new List<SearchRecord>();

        /// <summary>
        /// Windows Forms needs a single-threaded COM apartment on its UI thread.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // This has to run before any window is created; calling it after that throws.
            Application.SetCompatibleTextRenderingDefault(false);
            // Blocks until the main form closes, and then Main returns and the process ends.
            Application.Run(new AMPControl());
        }
    }
}
