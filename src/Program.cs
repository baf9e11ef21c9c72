/*
 * Starts the message loop with UserInfoMainBW as the main form.
 */
using System;
using System.Windows.Forms;

namespace UserInfo
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new UserInfoMainBW());
        }
    }
}
