using System;
using System.Drawing;


using System.Windows.Forms;
using Microsoft.VisualBasic;


namespace PELRIMEX
{
	/// <summary>
	/// Provides methods for system and environment functions.
	/// </summary>
	public static class Env
	{
		#region Power
		/// <summary>
		/// Suspends, puts system to standby or to sleep
		/// </summary>
		public static void SuspendSystem(PowerState state, bool forced, bool disableWake, bool err)
		{
			// use a try block to catch and show exceptions
			try
			{
				// shutdown or hibernate the system
				Application.SetSuspendState(state, forced, disableWake);
			}
			catch (Exception ex)
			{
				if (err)
				MessageBox.Show(ex.Message, Application.ProductName,
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		#endregion

		#region Fonts
		/// <summary>
		/// Try to create a new font
		/// </summary>
		public static Font TryGetFont(string fontFamilyName, float sizeInPoints, FontStyle fontStyle)
		{
			// expect crash on error
			try { return new Font(fontFamilyName, sizeInPoints, fontStyle); }
			// return default system font on error
			catch (ArgumentException) { return SystemFonts.MessageBoxFont; }
		}
		#endregion
	}
}
