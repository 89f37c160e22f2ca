using System;
using System.Windows.Forms;

namespace ColorDialogRunner2
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [MTAThread]
        static void Main()
        {
            // Returns when this form closes, which ends the application.
            Application.Run(new ColorDialogRunner2());
        }
    }
}
