/*
 * Starts the editor as a single instance, initializes spot data, fills TLCPlate's static defaults
 * and template list, then runs the main form.
 */
namespace TLCEditor
{
	using System;
	using System.Diagnostics;
	using System.Windows.Forms;

	internal static class TLCMain
	{
		[STAThread]
		private static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Process[] applications = Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName);

			// The process list includes this process, so a count above one means another copy with
			// the same name is already running.
			if( applications.Length > 1)
			{
				MessageBox.Show("TLC Editor has already started.", "TLC Editor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			bool isOk = TLCSpotBase.init();

			if( !isOk)
			{
				MessageBox.Show("TLC Editor start failed when initial Spot information.", "TLC Editor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				return;
			}

			TLCUtility.getDefaultInfo(out TLCPlate.default_Plate_Info, out TLCPlate.default_Spot_Info);

			TLCUtility.getSpotTempInfo(out TLCPlate.templateSpotList);

			fMain frmMain = new fMain();

			// Blocks until the main form closes.
			Application.Run(frmMain);
		}
	}
}
