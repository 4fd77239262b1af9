/*
 * Lets an operator change one device user's password. The caller must set m_userlist and m_lUserID
 * before calling Init. Init fills the name list from m_userlist, and the button sends the old and
 * new passwords to NetSDK.SetConfig under the login handle m_lUserID.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace TorriFen
{
    public partial class Password : Form
    {
        /// <summary>
        /// The combo box lists these users in the same order, so its SelectedIndex is used directly
        /// as an index into userList.
        /// </summary>
        public NetSDK.NET_SDK_USER_MANAGE_INFO m_userlist;
        public int m_lUserID;
        public Password()
        {
            InitializeComponent();
        }

        public void Init()
        {
            this.textBoxOld.Text = "";
            this.textBoxNew.Text = "";
            this.textBoxConfirm.Text = "";
            this.comboBoxName.Items.Clear();
            // Only the first userNum entries count, not the whole length of the userList array.
            for (int i = 0; i < m_userlist.userNum; ++i)
            {
                this.comboBoxName.Items.Add(new string(m_userlist.userList[i].name));
            }
            this.comboBoxName.SelectedIndex = 0;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            if (textBoxNew.Text != textBoxConfirm.Text)
            {
                MessageBox.Show("两次输入的密码不一致");
                return;
            }
            NetSDK.NET_SDK_CONF_MODIFYPASSWORD confPassword = new NetSDK.NET_SDK_CONF_MODIFYPASSWORD() { };
            confPassword.UserName = m_userlist.userList[comboBoxName.SelectedIndex].name;
            confPassword.OldPassword = new char[32];
            confPassword.NewPassword = new char[32];
            // Each text is cut to its first 32 characters so that CopyTo fits the 32-char buffers.
            // Shorter input leaves the rest of the buffer as zero chars.
            textBoxOld.Text.Take(32).ToArray().CopyTo(confPassword.OldPassword, 0);
            textBoxNew.Text.Take(32).ToArray().CopyTo(confPassword.NewPassword, 0);
            int ret = NetSDK.SetConfig(m_lUserID, NetSDK.NET_SDK_CONFIG_TYPE.NET_SDK_CONF_MODIFYPASSWORD, confPassword);
            // Only a positive return counts as success.
            MessageBox.Show(ret > 0 ? "修改成功" : "修改失败");
        }
    }
}
