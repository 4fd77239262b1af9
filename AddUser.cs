/*
 * Creates a device user. Init clears the fields and fills the group combo from m_userlist; picking
 * a group lists that group's rights. The Add click packs name, password, memo, group name, shared
 * flag and checked rights into NET_SDK_CONF_ADDUSER for SetConfig. Setting SelectedIndex to 0 in
 * Init raises SelectedIndexChanged, so the rights list is filled before the user acts, and Init
 * needs at least one group.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace TorriFen
{
    public partial class AddUser : Form
    {
        public NetSDK.NET_SDK_USER_MANAGE_INFO m_userlist;
        public int m_lUserID;
        public AddUser()
        {
            InitializeComponent();
        }

        public void Init()
        {
            this.textBoxName.Text = "";
            this.textBoxPassword.Text = "";
            this.textBoxMemo.Text = "";
            this.checkBoxShareable.Checked = false;
            this.comboBoxGroud.Items.Clear();
            for (int i = 0; i < m_userlist.groupNum; ++i)
            {
                this.comboBoxGroud.Items.Add(new string(m_userlist.groupList[i].name));
            }
            this.comboBoxGroud.SelectedIndex = 0;
        }

        /// <summary>
        /// Lists the picked group's rights, unchecked.
        /// </summary>
        private void comboBoxGroud_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Combo indexes match groupList indexes because Init adds the names in groupList
            // order.
            AddGroup.FillRights(listView1, m_userlist.groupList[comboBoxGroud.SelectedIndex]);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            NetSDK.NET_SDK_CONF_ADDUSER confUser = new NetSDK.NET_SDK_CONF_ADDUSER() { };
            // Strings get 32 chars and rights get 4096, the same sizes AddGroup uses.
            confUser.Password = new char[32];
            confUser.User.name = new char[32];
            confUser.User.memo = new char[32];
            confUser.User.groupname = new char[32];
            confUser.User.rights = new char[4096];
            textBoxPassword.Text.Take(32).ToArray().CopyTo(confUser.Password, 0);
            textBoxName.Text.Take(32).ToArray().CopyTo(confUser.User.name, 0);
            textBoxMemo.Text.Take(32).ToArray().CopyTo(confUser.User.memo, 0);
            comboBoxGroud.Text.Take(32).ToArray().CopyTo(confUser.User.groupname, 0);
            // Stored as '1' when shared and '\0' otherwise.
            confUser.User.shareable = checkBoxShareable.Checked ? '1' : '\0';
            // Only rights of the selected group can be checked, since the list shows nothing else.
            confUser.User.rigthNum = AddGroup.CheckedRights(listView1, confUser.User.rights);
            int ret = NetSDK.SetConfig(m_lUserID, NetSDK.NET_SDK_CONFIG_TYPE.NET_SDK_CONF_STU_ADD_USER, confUser);
            MessageBox.Show(ret > 0 ? "添加成功" : "添加失败");
        }
    }
}
