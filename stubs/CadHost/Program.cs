// Stand-in for the CAD program's start: opens the model file given on the command line and loads the
// ElveTor add-in into its window (CadHost <model.json>).
using System;
using System.Windows.Forms;

namespace CadHost
{
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("CadHost <model.json>");
                return 1;
            }
            Application.EnableVisualStyles();
            Application.Run(new CadWindow(new CadApplication(args[0]), new ElveTor.TaskpaneIntegration()));
            return 0;
        }
    }
}
