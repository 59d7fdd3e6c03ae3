// Stand-in for one amplifier, which is a device we don't have: its settings, mutes, name and group
// as last set, and the 3157-byte status packet that AMPControl.GetPackage reads.
using System;
using System.Text;
using System.Text.RegularExpressions;

namespace AmpSim
{
    public class Amplifier
    {
        public string Name;
        public string Model;
        public string Group = "NOGRP";
        public int VolumeA = 171, VolumeB = 171, SensA = 150, SensB = 150, LimiterA = 100, LimiterB = 100;
        public bool MuteA, MuteB;
        public int PsuTemp = 45, AmpTemp = 38;

        public Amplifier(string Name, string Model)
        {
            this.Name = Name;
            this.Model = Model;
        }

        /// <summary>
        /// Carries out one command given as the request path; false when the path is unknown.
        /// </summary>
        public bool Handle(string Path)
        {
            Match Setting = Regex.Match(Path, @"^/actual([123])\?panelnr=([12])&value=(\d+)$");
            if (Setting.Success)
            {
                int Value = int.Parse(Setting.Groups[3].Value);
                switch (Setting.Groups[1].Value + Setting.Groups[2].Value)
                {
                    case "11": VolumeA = Value; break;
                    case "12": VolumeB = Value; break;
                    case "21": SensA = Value; break;
                    case "22": SensB = Value; break;
                    case "31": LimiterA = Value; break;
                    case "32": LimiterB = Value; break;
                }
                return true;
            }
            switch (Path)
            {
                case "/mute_a_on.html": MuteA = true; return true;
                case "/mute_a_off.html": MuteA = false; return true;
                case "/mute_b_on.html": MuteB = true; return true;
                case "/mute_b_off.html": MuteB = false; return true;
                case "/muteall.html": MuteA = MuteB = true; return true;
            }
            if (Path.StartsWith("/name=")) { Name = Uri.UnescapeDataString(Path.Substring(6)); return true; }
            if (Path.StartsWith("/group=")) { Group = Uri.UnescapeDataString(Path.Substring(7)); return true; }
            return false;
        }

        public byte[] Packet()
        {
            byte[] p = new byte[3157];
            p[0] = (byte)VolumeA; p[1] = (byte)VolumeB;
            p[2] = (byte)SensA; p[3] = (byte)SensB;
            p[4] = (byte)LimiterA; p[5] = (byte)LimiterB;
            // Output readings follow the volume and are zero while the channel is muted.
            int PeakA = MuteA ? 0 : VolumeA * 4, PeakB = MuteB ? 0 : VolumeB * 4;
            Word(p, 6, PeakA); Word(p, 8, PeakB);
            Word(p, 10, PeakA * 7 / 10); Word(p, 12, PeakB * 7 / 10);
            Word(p, 14, PeakA / 4); Word(p, 16, PeakB / 4);
            Text(p, 18, PsuTemp.ToString("000"), 3);
            Text(p, 21, AmpTemp.ToString("000"), 3);
            p[24] = 1; p[25] = 1;
            p[26] = (byte)(MuteA ? 1 : 0); p[27] = (byte)(MuteB ? 1 : 0);
            Text(p, 28, Model);
            Text(p, 33, "00001");
            for (int i = 38; i < 58; i += 5) Text(p, i, "1.0.0");
            Text(p, 58, "8"); Text(p, 63, "8");
            Word(p, 68, 333); // 230 V mains
            Text(p, 70, "050");
            Text(p, 75, Group);
            Text(p, 80, Name);
            Fill(p, 85, PeakA); Fill(p, 597, PeakB);
            Fill(p, 1109, (AmpTemp - 30) * 128 / 100 + 86);
            Fill(p, 1621, PeakA / 4); Fill(p, 2133, PeakB / 4);
            Fill(p, 2645, (PsuTemp - 30) * 234 / 100 + 159);
            return p;
        }

        private static void Word(byte[] p, int At, int Value)
        {
            p[At] = (byte)(Value & 255);
            p[At + 1] = (byte)(Value >> 8);
        }

        private static void Text(byte[] p, int At, string Value, int Length = 5)
        {
            Encoding.ASCII.GetBytes((Value ?? "").PadRight(Length).Substring(0, Length)).CopyTo(p, At);
        }

        private static void Fill(byte[] p, int At, int Value)
        {
            for (int i = 0; i < 512; i++) p[At + i] = (byte)Math.Min(255, Value);
        }
    }
}
