using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using MIBEVO.AmpControl;
using Xunit;

// The tests share Program.GlobalInfo and AMPControl.CurrentAmp, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AmpControl.Tests
{
    /// <summary>
    /// Opens the main window as Program.Main does, over emptied shared lists, and drives it the
    /// way its timers and controls do. Stand-ins started through it stop with it.
    /// </summary>
    internal class Ui : IDisposable
    {
        public readonly AMPControl Main;
        private readonly List<AmpSim.Server> Sims = new List<AmpSim.Server>();

        public Ui()
        {
            Program.GlobalInfo.Amplifiers.Clear();
            Program.GlobalInfo.Groups.Clear();
            Program.RefreshNodes = false;
            foreach (PropertyInfo p in typeof(AMPControl.CurrentAmp).GetProperties())
                p.SetValue(null, p.PropertyType.IsValueType ? Activator.CreateInstance(p.PropertyType) : null);
            Main = new AMPControl();
            Main.Show();
            // The handlers are ticked by the tests; a timer left running would race them.
            foreach (Timer t in Get<IContainer>("components").Components.OfType<Timer>()) t.Stop();
        }

        public T Get<T>(string Field)
        {
            return (T)typeof(AMPControl).GetField(Field, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Main);
        }

        /// <summary>
        /// Calls an event handler of the main window, such as a timer's Tick.
        /// </summary>
        public void Fire(string Handler, EventArgs e = null)
        {
            typeof(AMPControl).GetMethod(Handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
                .Invoke(Main, new object[] { Main, e ?? EventArgs.Empty });
        }

        public AmpSim.Amplifier Sim(string Address, string Name = "AMP01", string Model = "TEST1")
        {
            AmpSim.Server s = new AmpSim.Server(Address, new AmpSim.Amplifier(Name, Model));
            s.Start();
            Sims.Add(s);
            return s.Amp;
        }

        public Program.Amplifier AddAmp(string IP, string Name, int Type = 0, Guid GroupId = default(Guid))
        {
            Program.Amplifier a = new Program.Amplifier { IP = IP, Name = Name, Type = Type, Model = ((AMPControl.AmplifierType)Type).ToString(), GroupId = GroupId };
            Program.GlobalInfo.Amplifiers.Add(a);
            return a;
        }

        public Program.AmpGroup AddGroup(string Name)
        {
            Program.AmpGroup g = new Program.AmpGroup { Id = Guid.NewGuid(), Group = Name, GroupDescription = "" };
            Program.GlobalInfo.Groups.Add(g);
            return g;
        }

        /// <summary>
        /// Runs one round of OnlinePingTimer: every listed amplifier is pinged and its availability
        /// published.
        /// </summary>
        public void PingRound()
        {
            Fire("OnlinePingTimer_Tick");
            Task.WaitAll(Main.OnlineTasks.ToArray());
            Fire("OnlinePingTimer_Tick");
        }

        public TreeView Tree { get { return Get<TreeView>("treeView1"); } }

        public TreeNode Node(string Text)
        {
            return Tree.Nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(n.Nodes.Cast<TreeNode>())).FirstOrDefault(n => n.Text == Text);
        }

        /// <summary>
        /// Rebuilds the tree as the screen timer does and clicks the node with that text.
        /// </summary>
        public void Select(string Text)
        {
            Program.RefreshNodes = true;
            Fire("timer1_Tick");
            Tree.SelectedNode = Node(Text);
        }

        public AMPControl.dBTrackBar Slider(AMPControl.dB_SettingType Tp)
        {
            return Main.DbTrackList.Cast<AMPControl.dBTrackBar>().First(t => t.Tp == (int)Tp);
        }

        /// <summary>
        /// Answers the next window that opens over the main one with this button (a message box
        /// or a file dialog) while the code under test waits on it; Fill runs first.
        /// </summary>
        public static void Answer(string Button, Action<Form> Fill = null)
        {
            Timer t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(o => o.Modal && All(o).OfType<Button>().Any(b => b.Text == Button));
                if (f == null) return;
                t.Stop();
                Fill?.Invoke(f);
                All(f).OfType<Button>().First(b => b.Text == Button).PerformClick();
            };
            t.Start();
        }

        /// <summary>
        /// Answers a file dialog with this file and then the message box that may follow it.
        /// </summary>
        public static void AnswerFile(string Button, string File)
        {
            Answer(Button, f =>
            {
                All(f).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = File;
                Answer("OK");
            });
        }

        public static IEnumerable<Control> All(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
        }

        public void Dispose()
        {
            Sims.ForEach(s => s.Stop());
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) f.Close();
            Main.Dispose();
        }
    }
}
