/*
 * Builds a new device user group from a typed name and a set of checked rights, then sends it in
 * one NetSDK.SetConfig call. The caller sets m_userlist and m_lUserID, then calls Init, which
 * clears the name and lists every right that the known groups hold. The Add click packs the name
 * and the checked rights into fixed char buffers. FillRights and CheckedRights are also used by
 * AddUser and ModifyGroup, so all three forms share the same 32-char slot layout for rights.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace TorriFen
{
    public partial class AddGroup : Form
    {
        /// <summary>
        /// Only the first groupNum entries of groupList are read.
        /// </summary>
        public NetSDK.NET_SDK_USER_MANAGE_INFO m_userlist;
        public int m_lUserID;
        public AddGroup()
        {
            InitializeComponent();
        }

        public void Init()
        {
            this.textBoxName.Text = "";
            // Take(groupNum) keeps unused trailing entries of groupList out of the list.
            FillRights(listView1, m_userlist.groupList.Take(m_userlist.groupNum).ToArray());
        }

        /// <summary>
        /// Lists every right that the groups hold, once each and unchecked, as whole 32-char slots
        /// like ModifyUser lists them.
        /// </summary>
        internal static void FillRights(ListView listView, params NetSDK.NET_SDK_GROUP_INFO[] groups)
        {
            listView.Items.Clear();
            foreach (NetSDK.NET_SDK_GROUP_INFO group in groups)
            {
                for (int i = 0; i < group.rigthNum; ++i)
                {
                    // Slot i covers chars i*32 to i*32+31; for example, i = 2 reads chars 64 to
                    // 95. Trailing '\0' chars stay in the string, so later comparisons match whole
                    // slots exactly.
                    string right = new string(group.rights.Skip(i * 32).Take(32).ToArray<char>());
                    // The number column is Count+1, so items are numbered 1, 2, 3 in the order
                    // they are first seen.
                    if (!listView.Items.Cast<ListViewItem>().Any(n => n.SubItems[1].Text == right))
                        listView.Items.Add(new ListViewItem(new string[] { (listView.Items.Count + 1).ToString(), right }));
                }
            }
        }

        /// <summary>
        /// Packs the checked rights into rights with no gaps, 32 chars each; returns their number.
        /// </summary>
        internal static int CheckedRights(ListView listView, char[] rights)
        {
            // The third checked item, for example, is written starting at char 64. The caller's
            // buffer needs 32 chars for each checked item.
            int num = 0;
            foreach (ListViewItem n in listView.Items)
            {
                if (n.Checked)
                    n.SubItems[1].Text.ToCharArray().CopyTo(rights, 32 * num++);
            }
            return num;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // A 4096-char rights buffer holds 128 slots of 32 chars.
            NetSDK.NET_SDK_GROUP_INFO group = new NetSDK.NET_SDK_GROUP_INFO() { name = new char[32], rights = new char[4096] };
            // Names longer than 32 chars are cut to 32; shorter names leave the rest of the buffer
            // '\0'.
            textBoxName.Text.Take(32).ToArray().CopyTo(group.name, 0);
            group.rigthNum = CheckedRights(listView1, group.rights);
            int ret = NetSDK.SetConfig(m_lUserID, NetSDK.NET_SDK_CONFIG_TYPE.NET_SDK_CONF_STU_ADD_GROUP, group);
            MessageBox.Show(ret > 0 ? "添加成功" : "添加失败");
        }
    }
}
