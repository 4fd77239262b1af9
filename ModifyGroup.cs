/*
 * Edits a device group's name and rights. Init fills the combo and selects the first group, which
 * raises SelectedIndexChanged and so calls update. update lists every right known across all
 * groups and checks the ones the picked group holds. Save sends the old name with the edited group
 * to SetConfig and, on success, writes the edited group back into m_userlist.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace TorriFen
{
    public partial class ModifyGroup : Form
    {
        public NetSDK.NET_SDK_USER_MANAGE_INFO m_userlist;
        public int m_lUserID;
        public ModifyGroup()
        {
            InitializeComponent();
        }

        public void Init()
        {
            this.comboBoxGroup.Items.Clear();
            for (int i = 0; i < m_userlist.groupNum; ++i)
            {
                this.comboBoxGroup.Items.Add(new string(m_userlist.groupList[i].name));
            }
            this.comboBoxGroup.SelectedIndex = 0;
        }

        /// <summary>
        /// Shows the picked group: every right that the device's groups hold, its own checked.
        /// </summary>
        public void update()
        {
            NetSDK.NET_SDK_GROUP_INFO group = m_userlist.groupList[this.comboBoxGroup.SelectedIndex];
            this.textBoxName.Text = new string(group.name);
            // Listing the rights of every group lets the user add rights that this group does not
            // yet hold.
            AddGroup.FillRights(listView1, m_userlist.groupList.Take(m_userlist.groupNum).ToArray());
            for (int i = 0; i < group.rigthNum; ++i)
            {
                // This uses the same 32-char slot as FillRights, so equal strings mean identical
                // slots.
                string r = new string(group.rights.Skip(i * 32).Take(32).ToArray<char>());
                foreach (ListViewItem n in listView1.Items)
                {
                    if (n.SubItems[1].Text == r)
                        n.Checked = true;
                }
            }
        }

        private void comboBoxGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            update();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            NetSDK.NET_SDK_CONF_MODIFYGROUP confGroup = new NetSDK.NET_SDK_CONF_MODIFYGROUP() { };
            // The old name array identifies which group the device changes; the assignment shares
            // the array rather than copying it.
            confGroup.GroupName = m_userlist.groupList[this.comboBoxGroup.SelectedIndex].name;
            confGroup.Group.name = new char[32];
            confGroup.Group.rights = new char[4096];
            textBoxName.Text.Take(32).ToArray().CopyTo(confGroup.Group.name, 0);
            confGroup.Group.rigthNum = AddGroup.CheckedRights(listView1, confGroup.Group.rights);
            if (NetSDK.SetConfig(m_lUserID, NetSDK.NET_SDK_CONFIG_TYPE.NET_SDK_CONF_MODIFYGROUP, confGroup) > 0)
            {
                MessageBox.Show("修改成功");
                // Later picks read the new rights from m_userlist, but the combo text keeps the
                // old name until Init runs again.
                m_userlist.groupList[comboBoxGroup.SelectedIndex] = confGroup.Group;
            }
            else
            {
                MessageBox.Show("修改失败");
            }
        }
    }
}
