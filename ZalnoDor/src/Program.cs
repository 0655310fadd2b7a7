/*
 * Starts the Windows Forms application by clearing the saved language setting, setting up
 * rendering and the pop-up message form, then running the main form until it closes, logging any
 * exception that escapes.
 */
using System;
using System.Windows.Forms;

namespace ZalnoDor
{
    static class Program
    {
        /// <summary>
        /// 應用程式的主要進入點。
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {
                ZalnoDor.Properties.Settings.Default.Language = "";
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                PublicVar.InitPopMessageForm();
                Application.Run(new frmMain());
            }
            catch (Exception ex)
            {
                // The exception is logged, not rethrown, so Main then simply returns.
                PublicVar.FillDebugLog(string.Format("Program.Main:{0}:{1}:{2}", ex.Source, ex.StackTrace, ex.Message));
            }
        }
    }
}
