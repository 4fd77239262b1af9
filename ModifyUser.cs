/*
 * Edits one device user in a dialog. The owner sets m_userlist and m_lUserID, then calls Init,
 * which fills the name and group lists and calls update. update shows the selected user's name,
 * memo, group and shareable flag, lists the rights of that user's group, and ticks those the user
 * holds. Save builds a modify-user config from the form, with fixed 32-char fields and rights
 * packed in 32-char slots. It sends the config through NetSDK.NET_SDK_SetDevConfig and, on
 * success, writes the record back into m_userlist.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace TorriFen
{
    public partial class ModifyUser : Form
    {
        public NetSDK.NET_SDK_USER_MANAGE_INFO m_userlist;
        public int m_lUserID;
        public ModifyUser()
        {
            InitializeComponent();
        }
        public void Init()
        {
            this.comboBoxName.Items.Clear();
            this.comboBoxGroud.Items.Clear();
            for (int i = 0; i < m_userlist.userNum; ++i)
            {
                this.comboBoxName.Items.Insert(i, new string(m_userlist.userList[i].name));
                // The first pass changes SelectedIndex from -1 to 0, which raises
                // SelectedIndexChanged and runs update while comboBoxGroud is still empty, so that
                // run takes the no-group branch. Later passes set the same index, which raises no
                // event.
                this.comboBoxName.SelectedIndex = 0;
            }
            for (int i = 0; i < m_userlist.groupNum; ++i)
            {
                this.comboBoxGroud.Items.Add(new string(m_userlist.groupList[i].name));
            }
            // Runs update again now that the groups are loaded, so the group selection and the
            // rights list can be filled.
            update();
        }

        public void update()
        {
            int id = this.comboBoxName.SelectedIndex;

            this.textBoxMemo.Text = new string(m_userlist.userList[id].memo);
            this.textBoxName.Text = new string(m_userlist.userList[id].name);
            // IndexOf matches whole strings built from the full char arrays, trailing characters
            // included. A group is found only when its name array equals the user's groupname
            // array character for character; with no match, SelectedIndex becomes -1.
            this.comboBoxGroud.SelectedIndex = comboBoxGroud.Items.IndexOf(new string(m_userlist.userList[id].groupname));
            int gid = this.comboBoxGroud.SelectedIndex;

            // If the user's group name isn't in the list, there are no rights to list: the list is
            // emptied, the shareable box shows this user's flag, and this returns.
            if (gid < 0)
            {
                this.listView1.Items.Clear();
                this.checkBoxShareable.Checked = m_userlist.userList[id].shareable != 0;
                return;
            }
            //填充listview中的权限
            this.listView1.Items.Clear();
            for (int i = 0; i < m_userlist.groupList[gid].rigthNum; ++i)
            {
                string[] item1 = new string[2];
                item1[0] = (i+1).ToString();
                // Rights are stored flat, one per 32-char slot, so row i reads chars i*32 to
                // i*32+31. For example, the third row (i=2) uses Skip(64).Take(32).
                item1[1] = new string( m_userlist.groupList[gid].rights.Skip(i*32).Take(32).ToArray<char>());

                ListViewItem n = new ListViewItem(item1);
                n.Checked = false;
                listView1.Items.Add(n);
            }
            // 匹配实际权限
            for (int i = 0; i < m_userlist.userList[id].rigthNum; ++i)
            {
               string r = new string(m_userlist.userList[id].rights.Skip(i * 32).Take(32).ToArray<char>());
               for (int j = 0; j <listView1.Items.Count ; ++j)
                {
                    // A user right is ticked only if it equals a row's text exactly; rights
                    // missing from the group's list are not shown. The break stops at the first
                    // equal row.
                    if (r == listView1.Items[j].SubItems[1].Text)
                    {
                        listView1.Items[j].Checked = true;
                        break;
                    }
                }

            }
                this.checkBoxShareable.Checked = false;
            if (m_userlist.userList[id].shareable != 0)
                this.checkBoxShareable.Checked = true;


        }

        private void comboBoxName_SelectedIndexChanged(object sender, EventArgs e)
        {
            update();
        }

        private void button1_Click(object sender, EventArgs e)
        {

            NetSDK.NET_SDK_CONF_MODIFYUSER confUser = new NetSDK.NET_SDK_CONF_MODIFYUSER() { };

            // Starting from the stored record keeps every field this method does not overwrite.
            confUser.User = m_userlist.userList[this.comboBoxName.SelectedIndex];
            // Fresh zeroed buffers, so text shorter than 32 chars is null-padded; longer text is cut
            // to 32.
            confUser.UserName = new char[32];
            confUser.User.name = new char[32];
            confUser.User.memo = new char[32];
            confUser.User.groupname = new char[32];

            //用户名字     char[32]数组，必须补齐32位
            m_userlist.userList[this.comboBoxName.SelectedIndex].name.CopyTo(confUser.UserName, 0);
            textBoxName.Text.Take(32).ToArray().CopyTo(confUser.User.name, 0);

            if (textBoxMemo.Text != "")
                textBoxMemo.Text.Take(32).ToArray().CopyTo(confUser.User.memo, 0);
            if (comboBoxGroud.Text != "")
                comboBoxGroud.Text.Take(32).ToArray().CopyTo(confUser.User.groupname, 0);

            // 0 对应不可用
            if (checkBoxShareable.Checked == true)
                confUser.User.shareable = '1';
            else
            {
                confUser.User.shareable = '\0';
            }

            int num = 0;
            int count = this.listView1.Items.Count;
            // 4096 chars hold 128 slots of 32. Checked rows are packed with no gaps: if rows 1 and
            // 3 are checked, they go to offsets 0 and 32 and rigthNum becomes 2.
            char[] array = new char[4096];
            for (int i = 0; i < count; ++i)
            {
                ListViewItem n = this.listView1.Items[i];
                if (n.Checked == true)
                {
                    n.SubItems[1].Text.ToCharArray().CopyTo(array, 32 * num);
                    ++num;
                }
            }
            confUser.User.rigthNum = num;
            confUser.User.rights = array;
            IntPtr intPtr = NetSDK.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf(typeof(NetSDK.NET_SDK_CONF_MODIFYUSER)));
            System.Runtime.InteropServices.Marshal.StructureToPtr(confUser, intPtr, false);
            // A result above zero counts as success. The buffer is freed right after the call,
            // whatever the result.
            int ret = NetSDK.NET_SDK_SetDevConfig(m_lUserID, (uint)NetSDK.NET_SDK_CONFIG_TYPE.NET_SDK_CONF_MODIFYUSER, -1, intPtr, System.Runtime.InteropServices.Marshal.SizeOf(typeof(NetSDK.NET_SDK_CONF_MODIFYUSER)), 2000);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(intPtr);
            if (ret > 0)
            {
                MessageBox.Show("修改成功");
                // Keeps the sent record so a later update in this dialog shows the saved values.
                m_userlist.userList[comboBoxName.SelectedIndex] = confUser.User;
            }
            else
            {
                MessageBox.Show("修改失败");
            }
        }
    }
}
