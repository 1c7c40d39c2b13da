namespace THAWModTool
{
    using System;
    using System.Windows.Forms;

    internal static class Program
    {
        /// <summary>
        /// The start: creates the editor window and runs it.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
