/*
 * Manages device users from a main window. update reads the device's user config into an unmanaged
 * buffer, copies it into m_userlist, and lists each user's number, name and group. Each dialog
 * button hands m_lUserID and the current m_userlist to one of the reused dialogs, calls its Init,
 * shows it modally, then calls update so the list reflects any change. Deleting a user sends the
 * selected row's record straight to the device. m_lUserID must be set, and update should have run,
 * before the buttons are used.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace TorriFen
{
    public partial class User : Form
    {
        public int m_lUserID;
        public NetSDK.NET_SDK_USER_MANAGE_INFO m_userlist;
        /// <summary>
        /// The dialogs are created once with this form and reused. A form closed after ShowDialog
        /// is hidden rather than disposed, and each opening calls Init to refill it.
        /// </summary>
        ModifyUser m_dlgModifyUser = new ModifyUser();
        ModifyGroup m_dlgModifyGroup = new ModifyGroup();
        Password m_dlgPassword = new Password();
        AddUser m_dlgAddUser = new AddUser();
        AddGroup m_dlgAddGroup = new AddGroup();
        DecGroup m_dlgDecGroup = new DecGroup();

        public User()
        {
            InitializeComponent();
        }

        private void buttonUpdate_Click(object sender, EventArgs e)
        {
            update();
        }

        public void update()
        {
            IntPtr intPtrInfo = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(NetSDK.NET_SDK_USER_MANAGE_INFO)));
            uint read_len = 0;
            // A nonzero result counts as success here. On failure the rows and m_userlist stay as
            // they were, and the buffer is freed on both paths.
            int ret = NetSDK.NET_SDK_GetDevConfig(m_lUserID, (uint)NetSDK.NET_SDK_CONFIG_TYPE.NET_SDK_CONF_GETUSER, -1, intPtrInfo, (uint)Marshal.SizeOf(typeof(NetSDK.NET_SDK_USER_MANAGE_INFO)), ref read_len, 1000);
            if (ret != 0)
            {
                NetSDK.NET_SDK_USER_MANAGE_INFO userInfo = (NetSDK.NET_SDK_USER_MANAGE_INFO)Marshal.PtrToStructure(intPtrInfo, typeof(NetSDK.NET_SDK_USER_MANAGE_INFO));
                //添加数据         
                this.listView1.Items.Clear();
                // Rows are added in userList order, so a row's Index equals its user's index;
                // buttonDeleteUser_Click relies on this.
                for (int i = 0; i < userInfo.userNum; ++i)
                {
                    string[] item = new string[3];
                    item[0] = (i + 1).ToString();
                    item[1] = new string(userInfo.userList[i].name);
                    item[2] = new string(userInfo.userList[i].groupname);
                    this.listView1.Items.Add(new ListViewItem(item));
                }
                this.m_userlist = userInfo;
            }
            Marshal.FreeHGlobal(intPtrInfo);
        }

        /// <summary>
        /// Passes the last loaded list, not a fresh read, so a stale list is possible if update has
        /// not run since the device changed.
        /// </summary>
        private void buttonModifyUser_Click(object sender, EventArgs e)
        {
            m_dlgModifyUser.m_lUserID = m_lUserID;
            m_dlgModifyUser.m_userlist = m_userlist;
            m_dlgModifyUser.Init();
            m_dlgModifyUser.ShowDialog();
            update();
        }

        private void buttonModifyRole_Click(object sender, EventArgs e)
        {
            m_dlgModifyGroup.m_lUserID = m_lUserID;
            m_dlgModifyGroup.m_userlist = m_userlist;
            m_dlgModifyGroup.Init();
            m_dlgModifyGroup.ShowDialog();
            update();
        }

        private void buttonPassword_Click(object sender, EventArgs e)
        {
            m_dlgPassword.m_lUserID = m_lUserID;
            m_dlgPassword.m_userlist = m_userlist;
            m_dlgPassword.Init();
            m_dlgPassword.ShowDialog();
            update();
        }

        private void buttonAddUser_Click(object sender, EventArgs e)
        {
            m_dlgAddUser.m_lUserID = m_lUserID;
            m_dlgAddUser.m_userlist = m_userlist;
            m_dlgAddUser.Init();
            m_dlgAddUser.ShowDialog();
            update();
        }

        private void buttonAddRole_Click(object sender, EventArgs e)
        {
            m_dlgAddGroup.m_lUserID = m_lUserID;
            m_dlgAddGroup.m_userlist = m_userlist;
            m_dlgAddGroup.Init();
            m_dlgAddGroup.ShowDialog();
            update();
        }

        private void buttonDeleteUser_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count == 0)
            {
                MessageBox.Show("请选中一个用户！");
                return;
            }

            // When several rows are selected, only the first one is used.
            NetSDK.NET_SDK_USER_INFO userinfo = m_userlist.userList[listView1.SelectedItems[0].Index];

            IntPtr intPtr = NetSDK.AllocHGlobal(Marshal.SizeOf(typeof(NetSDK.NET_SDK_USER_INFO)));
            Marshal.StructureToPtr(userinfo, intPtr, false);
            int ret = NetSDK.NET_SDK_SetDevConfig(m_lUserID, (uint)NetSDK.NET_SDK_CONFIG_TYPE.NET_SDK_CONF_STU_DEL_USER, -1, intPtr, Marshal.SizeOf(typeof(NetSDK.NET_SDK_USER_INFO)), 2000);
            Marshal.FreeHGlobal(intPtr);
            // On success the list is reloaded; on failure a message is shown and the list is left
            // unchanged.
            if (ret > 0)
            {
                update();
            }
            else
            {
                MessageBox.Show("删除失败");
            }
        }

        private void buttonDeleteRole_Click(object sender, EventArgs e)
        {
            m_dlgDecGroup.m_lUserID = m_lUserID;
            m_dlgDecGroup.m_userlist = m_userlist;
            m_dlgDecGroup.Init();
            m_dlgDecGroup.ShowDialog();
            update();
        }
    }
}
