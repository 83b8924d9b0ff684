/*
 * Entry point: enables visual styles, then runs the Main form until it closes.
 */
using System;
using System.Windows.Forms;

namespace leafareacounter_plus
{
static class Program
{
	[STAThread]
	static void Main()
	{
		Application.EnableVisualStyles();
		Application.Run(new leafareacounter_plus.Main());
	}
}
}
