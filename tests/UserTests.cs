/*
 * Drives the real forms by reading their private fields, so every helper finds controls by field
 * name and fails if a name changes. Run is the core helper. It wraps a click whose handler opens
 * modal dialogs, and a timer that ticks inside those modal loops hands each dialog to scripted
 * steps and collects message box texts. Start, Click, AddUser, AddGroup and ChangePassword are
 * built on it. Tests then compare the collected texts and the User list rows with what they
 * expect.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TorriFen;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TorriFen.Tests
{
    /// <summary>
    /// Each job as a user runs it: log in as the factory admin, open the User window, press its
    /// buttons and work the dialogs they open. The device stand-in keeps its state for the whole
    /// run, so each test works on users and groups of its own.
    /// </summary>
    public class UserTests
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        static T Get<T>(object form, string name)
        {
            // When no field has that name, GetField returns null and the call fails.
            return (T)form.GetType().GetField(name, Private).GetValue(form);
        }

        static string Trim(string text)
        {
            // Names built from fixed-size char arrays keep trailing NUL characters, so "admin"
            // followed by NULs becomes "admin" and compares with plain strings.
            return text.TrimEnd('\0');
        }

        static string Text(Form f, string name)
        {
            return Trim(Get<Control>(f, name).Text);
        }

        static List<string> Items(Form f, string comboBox)
        {
            return Get<ComboBox>(f, comboBox).Items.Cast<object>().Select(o => Trim(o.ToString())).ToList();
        }

        /// <summary>
        /// Sets a text box, or picks a combo box's item by its text.
        /// </summary>
        static void Set(Form f, string name, string text)
        {
            Control control = Get<Control>(f, name);
            if (control is ComboBox)
                ((ComboBox)control).SelectedIndex = Items(f, name).IndexOf(text);
            else
                control.Text = text;
        }

        static string Checks(Form f)
        {
            // Gives one character per row, for example "-x-x" when only the second and fourth
            // rights are checked.
            return string.Concat(Get<ListView>(f, "listView1").Items.Cast<ListViewItem>().Select(n => n.Checked ? "x" : "-"));
        }

        static void Check(Form f, string checks)
        {
            ListView list = Get<ListView>(f, "listView1");
            // Only the first checks.Length rows are set and the rest keep their state, so an empty
            // string changes nothing.
            for (int i = 0; i < checks.Length; ++i)
                list.Items[i].Checked = checks[i] == 'x';
        }

        static void Press(Form f)
        {
            // Every dialog's confirm button is reached through the field button1.
            Get<Button>(f, "button1").PerformClick();
        }

        static string[][] Rows(User user)
        {
            // Gives one array per row of trimmed column texts, for example {"1", "admin",
            // "Administrator"}.
            return Get<ListView>(user, "listView1").Items.Cast<ListViewItem>()
                .Select(n => n.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => Trim(s.Text)).ToArray()).ToArray();
        }

        /// <summary>
        /// Runs act; while its modal loops run, a timer closes each message box, keeping its text,
        /// hands the topmost window to the next step, and closes a dialog once the steps are done.
        /// </summary>
        static List<string> Run(Action act, params Action<Form>[] steps)
        {
            List<string> said = new List<string>();
            Exception failed = null;
            // next is the index of the next step; ticks counts the ticks that found a window other
            // than a message box, and serves as the timeout budget.
            int next = 0, ticks = 0;
            // busy stays true while a step is queued or running, so no tick starts a second step
            // or closes the dialog under it.
            bool busy = false;
            // A Forms timer ticks on the UI thread, including inside the nested loops of
            // ShowDialog and MessageBox.Show. That is what lets it act while act() is still
            // blocked.
            Timer timer = new Timer() { Interval = 50 };
            timer.Tick += delegate
            {
                // The last visible open form is taken as the topmost one. Ticks that find no form
                // do not count toward the timeout.
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible);
                if (top == null)
                    return;
                // Message boxes are recognised by the type name MessageBoxForm and read through
                // its private msgbox_text field, so this relies on the WinForms implementation
                // that defines them.
                if (top.GetType().Name == "MessageBoxForm")
                {
                    said.Add((string)top.GetType().GetField("msgbox_text", Private).GetValue(top));
                    top.Close();
                }
                else if (++ticks > 300)
                {
                    // After 300 ticks, about 15 seconds at 50 ms, the window is closed and a
                    // timeout carrying its title is kept. The ?? keeps the first failure only.
                    failed = failed ?? new TimeoutException(top.Text);
                    top.Close();
                }
                else if (!busy && next < steps.Length)
                {
                    busy = true;
                    Action<Form> step = steps[next++];
                    // BeginInvoke queues the step rather than running it inside the tick. So when
                    // a Press shows a message box and blocks in its loop, later ticks can still
                    // close that box.
                    top.BeginInvoke((Action)delegate
                    {
                        try { step(top); }
                        catch (Exception e) { failed = e; top.Close(); }
                        busy = false;
                    });
                }
                else if (!busy && top.Modal)
                {
                    // Once all steps are done, a modal dialog still open is closed so the click
                    // can return. A modeless window, such as the one Start shows, is left open.
                    top.Close();
                }
            };
            timer.Start();
            try { act(); }
            finally { timer.Dispose(); }
            // Errors caught on the UI thread are raised here, in the test's own call, after the
            // dialogs are gone.
            if (failed != null)
                throw failed;
            // Holds the message box texts in the order they were shown, for example one result
            // text per Press.
            return said;
        }

        static List<string> Click(User user, string button, params Action<Form>[] steps)
        {
            return Run(() => Get<Button>(user, button).PerformClick(), steps);
        }

        /// <summary>
        /// Logs in as the factory admin, hands the handle to the User window as Program does, shows
        /// it and presses Refresh.
        /// </summary>
        static User Start()
        {
            User user = new User();
            // Uses the same address, port and factory admin credentials that the Main test passes.
            user.m_lUserID = NetSDK.NET_SDK_Login("127.0.0.1", 6036, "admin", "123456");
            user.Show();
            // Refresh is pressed directly, outside Run, so it must not open any dialog or the test
            // would block.
            Get<Button>(user, "buttonUpdate").PerformClick();
            return user;
        }

        static List<string> AddUser(User user, string name, string password, string group, string checks)
        {
            return Click(user, "buttonAddUser", f =>
            {
                Set(f, "textBoxName", name);
                Set(f, "textBoxPassword", password);
                // The memo is derived from the name so that a later test can read it back from the
                // Modify dialog.
                Set(f, "textBoxMemo", "memo of " + name);
                // comboBoxGroud is the dialog's group picker, and it is picked by the group's
                // trimmed text.
                Set(f, "comboBoxGroud", group);
                Check(f, checks);
                Press(f);
            });
        }

        static List<string> AddGroup(User user, string name, string checks)
        {
            return Click(user, "buttonAddRole", f => { Set(f, "textBoxName", name); Check(f, checks); Press(f); });
        }

        static List<string> ChangePassword(User user, string name, string old, string password, string confirm)
        {
            // The confirm is passed separately so that a test can give a mismatch.
            return Click(user, "buttonPassword", f =>
            {
                Set(f, "comboBoxName", name);
                Set(f, "textBoxOld", old);
                Set(f, "textBoxNew", password);
                Set(f, "textBoxConfirm", confirm);
                Press(f);
            });
        }

        [Fact]
        public void Start_OpensUserForTheFactoryAdmin_AndOnlySaysSoForAWrongPassword()
        {
            // Main is private and static, so it is found with NonPublic and Static and called with
            // its four arguments.
            MethodInfo main = typeof(User).Assembly.GetType("TorriFen.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            string opened = null;
            // Application.Run blocks until the User window closes, so the step records its title
            // and then closes it.
            Run(() => main.Invoke(null, new object[] { new[] { "127.0.0.1", "6036", "admin", "123456" } }), f => { opened = f.Text; f.Close(); });
            Assert.Equal("User", opened);

            opened = null;
            // With the wrong password, the only window is the failure message box. No step runs,
            // so opened stays null.
            List<string> said = Run(() => main.Invoke(null, new object[] { new[] { "127.0.0.1", "6036", "admin", "654321" } }), f => opened = f.Text);
            Assert.Equal(new[] { "登录失败" }, said);
            Assert.Null(opened);
        }

        [Fact]
        public void Refresh_ListsEveryUserWithItsGroup_InTheDevicesOrder()
        {
            using (User user = Start())
            {
                string[][] rows = Rows(user);
                // Each row holds a number, a name and a group; the first two rows are the device's
                // own admin and operator.
                Assert.Equal(new[] { "1", "admin", "Administrator" }, rows[0]);
                Assert.Equal(new[] { "2", "operator", "Operator" }, rows[1]);
            }
        }

        [Fact]
        public void Refresh_WithoutALogin_ListsNothing()
        {
            using (User user = new User())
            {
                user.Show();
                Get<Button>(user, "buttonUpdate").PerformClick();
                Assert.Empty(Rows(user));
            }
        }

        [Fact]
        public void ModifyUser_ShowsThePickedUser_AndSavesTheChange()
        {
            using (User user = Start())
            {
                // "-x-x" checks the second and fourth rights.
                Assert.Equal(new[] { "添加成功" }, AddUser(user, "carol", "pw", "Operator", "-x-x"));
                string[] shown = null;
                List<string> said = Click(user, "buttonModifyUser", f =>
                {
                    Set(f, "comboBoxName", "carol");
                    shown = new[] { Text(f, "textBoxName"), Text(f, "textBoxMemo"), Text(f, "comboBoxGroud"), Get<CheckBox>(f, "checkBoxShareable").Checked.ToString(), Checks(f) };
                    Set(f, "textBoxName", "carola");
                    Set(f, "comboBoxGroud", "Administrator");
                    Get<CheckBox>(f, "checkBoxShareable").Checked = true;
                    Check(f, "xx--");
                    Press(f);
                });
                // These values match what AddUser stored: Shareable off, group Operator and rights
                // -x-x.
                Assert.Equal(new[] { "carol", "memo of carol", "Operator", "False", "-x-x" }, shown);
                Assert.Equal(new[] { "修改成功" }, said);
                Assert.Contains(Rows(user), r => r[1] == "carola" && r[2] == "Administrator");

                // No Press happens here, so after the step Run closes the still-open modal dialog.
                Click(user, "buttonModifyUser", f =>
                {
                    Set(f, "comboBoxName", "carola");
                    shown = new[] { Get<CheckBox>(f, "checkBoxShareable").Checked.ToString(), Checks(f) };
                });
                // The first four rights are as set before, and the remaining four of the eight
                // rows stay unchecked.
                Assert.Equal(new[] { "True", "xx------" }, shown);
            }
        }

        [Fact]
        public void ModifyUser_ShowsNoRightsForAUserOutsideTheGroups_AndCutsLongTextTo32()
        {
            using (User user = Start())
            {
                AddUser(user, "hank", "pw", "Operator", "");
                string[] shown = null;
                List<string> said = Click(user, "buttonModifyUser", f =>
                {
                    ((ModifyUser)f).m_userlist.userList[1].groupname = "Guests".ToCharArray();
                    Set(f, "comboBoxName", "operator");
                    shown = new[] { Get<CheckBox>(f, "checkBoxShareable").Checked.ToString(), Checks(f) };
                    Set(f, "comboBoxName", "hank");
                    Set(f, "textBoxName", new string('h', 40));
                    Press(f);
                });
                // A user whose group is unknown shows Shareable off and no rights rows at all, so
                // Checks returns an empty string.
                Assert.Equal(new[] { "False", "" }, shown);
                Assert.Equal(new[] { "修改成功" }, said);
                // The 40-character name is stored cut to 32 characters.
                Assert.Contains(Rows(user), r => r[1] == new string('h', 32));
            }
        }

        [Fact]
        public void DelUser_RemovesTheSelectedUser_AndAsksForASelection()
        {
            using (User user = Start())
            {
                AddUser(user, "dave", "pw", "Operator", "");
                Get<ListView>(user, "listView1").Items.Cast<ListViewItem>().Single(n => Trim(n.SubItems[1].Text) == "dave").Selected = true;
                // A successful delete shows no message box, so nothing is said.
                Assert.Empty(Click(user, "buttonDeleteUser"));
                Assert.DoesNotContain(Rows(user), r => r[1] == "dave");

                // The second press finds no selection because dave's row is gone, so only the
                // prompt appears.
                Assert.Equal(new[] { "请选中一个用户！" }, Click(user, "buttonDeleteUser"));
            }
        }

        [Fact]
        public void ChangePassword_NeedsTheOldPassword_AndAMatchingConfirm()
        {
            using (User user = Start())
            {
                AddUser(user, "erin", "first", "Operator", "");
                Assert.Equal(new[] { "修改成功" }, ChangePassword(user, "erin", "first", "second", "second"));
                // After the change, "first" no longer matches the old password, so the device
                // refuses.
                Assert.Equal(new[] { "修改失败" }, ChangePassword(user, "erin", "first", "third", "third"));
                // A mismatched confirm is caught by Password before any device call.
                Assert.Equal(new[] { "两次输入的密码不一致" }, ChangePassword(user, "erin", "second", "third", "thrid"));
                Assert.Equal(new[] { "修改成功" }, ChangePassword(user, "erin", "second", "third", "third"));
                // Logging in with the new password shows that the change reached the device.
                Assert.True(NetSDK.NET_SDK_Login("127.0.0.1", 6036, "erin", "third") > 0);
                // A 40-character password is cut to 32 characters and still accepted.
                Assert.Equal(new[] { "修改成功" }, ChangePassword(user, "erin", "third", new string('e', 40), new string('e', 40)));
            }
        }

        [Fact]
        public void AddUser_ListsTheNewUser_AndRefusesAnEmptyOrTakenName()
        {
            using (User user = Start())
            {
                Assert.Equal(new[] { "添加成功" }, AddUser(user, "frank", "pw", "Operator", "x"));
                string[][] rows = Rows(user);
                // The new user is the last row, and its number equals the row count.
                Assert.Equal(new[] { rows.Length.ToString(), "frank", "Operator" }, rows.Last());

                Assert.Equal(new[] { "添加失败" }, AddUser(user, "", "pw", "Operator", ""));
                // A taken name is refused whatever group is picked, and no row is added.
                Assert.Equal(new[] { "添加失败" }, AddUser(user, "frank", "pw", "Administrator", ""));
                Assert.Equal(rows.Length, Rows(user).Length);
                // Both the 40-character name and the 40-character password are cut to 32
                // characters.
                Assert.Equal(new[] { "添加成功" }, AddUser(user, new string('f', 40), new string('f', 40), "Operator", ""));
                Assert.Equal(new string('f', 32), Rows(user).Last()[1]);
            }
        }

        [Fact]
        public void ModifyGroup_StoresTheNewNameAndRights_AndItsUsersFollow()
        {
            using (User user = Start())
            {
                Assert.Equal(new[] { "添加成功" }, AddGroup(user, "guards", "xxx"));
                AddUser(user, "gina", "pw", "guards", "x");
                string shown = null;
                List<string> said = Click(user, "buttonModifyRole", f =>
                {
                    Set(f, "comboBoxGroup", "guards");
                    shown = Checks(f);
                    Set(f, "textBoxName", "watch");
                    Check(f, "-xx--x");
                    Press(f);
                });
                // The group's three rights show first, followed by five unchecked rows out of
                // eight.
                Assert.Equal("xxx-----", shown);
                Assert.Equal(new[] { "修改成功" }, said);
                // Renaming the group also changes the group shown for its user.
                Assert.Contains(Rows(user), r => r[1] == "gina" && r[2] == "watch");

                Click(user, "buttonModifyRole", f => { Set(f, "comboBoxGroup", "watch"); shown = Checks(f); Set(f, "textBoxName", new string('w', 40)); Press(f); });
                Assert.Equal("-xx--x--", shown);
                Assert.Contains(Rows(user), r => r[1] == "gina" && r[2] == new string('w', 32));
            }
        }

        [Fact]
        public void AddGroup_IsOfferedByTheUserDialogs()
        {
            using (User user = Start())
            {
                // Both additions are made before the Add User dialog is opened, so both must
                // appear in its group list.
                Assert.Equal(new[] { "添加成功", "添加成功" }, AddGroup(user, "hosts", "x").Concat(AddGroup(user, new string('h', 40), "")));
                List<string> offered = null;
                Click(user, "buttonAddUser", f => offered = Items(f, "comboBoxGroud"));
                Assert.Contains("hosts", offered);
                Assert.Contains(new string('h', 32), offered);
            }
        }

        [Fact]
        public void Renames_AndNewGroups_AreRefusedForEmptyOrTakenNames()
        {
            using (User user = Start())
            {
                Assert.Equal(new[] { "添加失败", "添加失败" }, AddGroup(user, "", "").Concat(AddGroup(user, "Operator", "")));
                // One dialog takes two presses, and each press shows its own failure text while
                // the dialog stays open.
                Assert.Equal(new[] { "修改失败", "修改失败" }, Click(user, "buttonModifyRole", f =>
                {
                    Set(f, "comboBoxGroup", "Operator");
                    Set(f, "textBoxName", "Administrator");
                    Press(f);
                    Set(f, "textBoxName", "");
                    Press(f);
                }));
                Assert.Equal(new[] { "修改失败" }, Click(user, "buttonModifyUser", f =>
                {
                    Set(f, "comboBoxName", "operator");
                    Set(f, "textBoxName", "admin");
                    Press(f);
                }));
                // The refused renames leave the operator row as it was.
                Assert.Equal(new[] { "2", "operator", "Operator" }, Rows(user)[1]);
            }
        }

        [Fact]
        public void DeGroup_DeletesAnEmptyGroup_AndRefusesOneWithUsers()
        {
            using (User user = Start())
            {
                AddGroup(user, "idle", "");
                List<string> said = Click(user, "buttonDeleteRole", f =>
                {
                    Set(f, "comboBoxGroup", "idle");
                    Press(f);
                    Set(f, "comboBoxGroup", "Operator");
                    Press(f);
                });
                // Deleting Operator fails because the user operator belongs to it.
                Assert.Equal(new[] { "删除成功", "删除失败" }, said);
                List<string> offered = null;
                // After the step, the modal dialog is closed by Run, and its group list shows that
                // the deletion took effect.
                Click(user, "buttonDeleteRole", f => offered = Items(f, "comboBoxGroup"));
                Assert.DoesNotContain("idle", offered);
                Assert.Contains("Operator", offered);
            }
        }
    }
}
