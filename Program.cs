/*
 * Logs in with the command-line address, port, user name and password. A valid handle runs the
 * User window with it; a negative handle shows the failure message and returns.
 */
using System;
using System.Windows.Forms;

namespace TorriFen
{
    static class Program
    {
        /// <summary>
        /// Arguments: device address, port, user name, password.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            int lUserID = NetSDK.NET_SDK_Login(args[0], ushort.Parse(args[1]), args[2], args[3]);
            if (lUserID < 0)
            {
                MessageBox.Show("登录失败");
                return;
            }
            User user = new User();
            user.m_lUserID = lUserID;
            Application.Run(user);
        }
    }
}
