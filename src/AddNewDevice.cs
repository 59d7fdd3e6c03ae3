/*
 * Collects a new amplifier's details in a dialog and, on OK, appends a Program.Amplifier to
 * Program.GlobalInfo.Amplifiers. The constructor fills the model list from
 * AMPControl.AmplifierType and the group list from the groups known when the dialog opens, so a
 * group added later appears only in a newly opened dialog.
 */
using System;
using System.Windows.Forms;

namespace MIBEVO.AmpControl
{
    public partial class AddNewDevice : Form
    {
        /// <summary>
        /// Asks for the address, name, model, description and group of a new amplifier.
        /// </summary>
        public AddNewDevice()
        {
            InitializeComponent();
            // OkBtn_Click stores the chosen position in this list as Type and the chosen name as
            // Model.
            ModelCmb.Items.AddRange(Enum.GetNames(typeof(AMPControl.AmplifierType)));
            ModelCmb.SelectedIndex = 0;
            // The first entry "--" means no group. It can never equal a group name, since
            // IsValidName accepts only five letters or digits, so the Find in OkBtn_Click returns
            // null for it.
            GroupCmb.Items.Add("--");
            Program.GlobalInfo.Groups.ForEach(r =>
            {
                GroupCmb.Items.Add(r.Group);
            });
            GroupCmb.SelectedIndex = 0;
        }

        private void OkBtn_Click(object sender, EventArgs e)
        {
            if (IpTxt.Text.Trim() == "")
            {
                MessageBox.Show("The IP address is empty.");
                return;
            }
            string Name = NameTxt.Text.ToUpperInvariant();
            if (!AddGroup.IsValidName(Name)) return;

            Program.Amplifier NewAmp = new Program.Amplifier();
            NewAmp.IP = IpTxt.Text.Trim();
            NewAmp.Name = Name;
            NewAmp.Type = ModelCmb.SelectedIndex;
            NewAmp.Model = ModelCmb.Text;
            NewAmp.NameDetails = DescTxt.Text;
            // Groups are matched by name and the first match wins. When nothing matches, GroupId
            // keeps its default.
            Program.AmpGroup SelectedGroup = Program.GlobalInfo.Groups.Find(g => g.Group == GroupCmb.Text);
            if (SelectedGroup != null) NewAmp.GroupId = SelectedGroup.Id;
            Program.GlobalInfo.Amplifiers.Add(NewAmp);
            Program.RefreshNodes = true;
            Close();
        }

        private void CancelBtn_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
