namespace CarManagerV3
{
    internal static class Program
    {
        /// <summary>
        ///  The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Only the first argument is used, as a file to open at startup; any others are
            // ignored.
            string? startupPath = null;
            if (args.Length > 0)
            {
                startupPath = args[0];
            }



            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm(startupPath));
        }
    }
}
