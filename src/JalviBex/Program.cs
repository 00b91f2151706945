namespace JalviBex
{
    using System;
    using System.Windows.Forms;

    //--------------------------------------------------------------------------------------------------------------
    // Description:  Entry point of LanvoVo Setup Software
    //--------------------------------------------------------------------------------------------------------------
    internal static class Program
    {
        //--------------------------------------------------------------------------------------------------------------
        // Description:  Starts the program with the main window
        //
        // Parameters:   none
        //
        // Returns:      none
        //
        //--------------------------------------------------------------------------------------------------------------
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new LanvoVoSetup());
        }// Main
    }// Program

}// JalviBex
