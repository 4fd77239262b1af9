/*
 * Deletes one device group picked by name. Init fills the combo from the first groupNum groups of
 * m_userlist and selects the first, which requires at least one group. The Delete click sends the
 * matching groupList entry unchanged to SetConfig and reports whether the result was positive.
 */
using System;
using System.Windows.Forms;

namespace TorriFen
{
    public partial class DecGroup : Form
    {
        public NetSDK.NET_SDK_USER_MANAGE_INFO m_userlist;
        public int m_lUserID;
        public DecGroup()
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
        /// The device refuses an unknown group, and a group that still has users.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // The combo index equals the groupList index because Init adds names in order.
            NetSDK.NET_SDK_GROUP_INFO group = m_userlist.groupList[comboBoxGroup.SelectedIndex];
            int ret = NetSDK.SetConfig(m_lUserID, NetSDK.NET_SDK_CONFIG_TYPE.NET_SDK_CONF_STU_DEL_GROUP, group);
            MessageBox.Show(ret > 0 ? "删除成功" : "删除失败");
        }
    }
}
