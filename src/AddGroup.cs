using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace MIBEVO.AmpControl
{
    public partial class AddGroup : Form
    {
        /// <summary>
        /// Asks for the name and description of a new amplifier group.
        /// </summary>
        public AddGroup()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Names of amplifiers and groups are five characters from A to Z and 0 to 9, as
        /// AmpNameTxt_KeyPress keeps them; the tree shows a group's name after "GROUP -".
        /// </summary>
        public static bool IsValidName(string Name)
        {
            if (Regex.IsMatch(Name, "^[A-Z0-9]{5}$")) return true;
            MessageBox.Show("The name must be five characters, A to Z or 0 to 9.");
            return false;
        }

        private void OkBtn_Click(object sender, EventArgs e)
        {
            string Name = NameTxt.Text.ToUpperInvariant();
            if (!IsValidName(Name)) return;

            Program.AmpGroup NewGroup = new Program.AmpGroup();
            NewGroup.Id = Guid.NewGuid();
            NewGroup.Group = Name;
            NewGroup.GroupDescription = DescTxt.Text;
            Program.GlobalInfo.Groups.Add(NewGroup);
            Program.RefreshNodes = true;
            Close();
        }

        private void CancelBtn_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
