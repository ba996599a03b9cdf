/*
 * Starts the launcher form, passing the command-line argument when exactly one is given and an
 * empty string otherwise.
 */
using System;
using System.Windows.Forms;
using SafePull.Forms;

namespace SafePull
{
	static class Program
	{
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
		static void Main(string[] args)
		{
		    Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			
			if(args.Length==1)
			{
				Application.Run(new LauncherForm(args[0]));
			}
			
			else
			{
				Application.Run(new LauncherForm(""));
			}
			
		}
	}
}
