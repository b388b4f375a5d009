using System;
using System.Windows.Forms;

namespace PELRIMEX
{
	/// <summary>   
	///   Provides methods for easy running and for opening urls and folders... 
	/// </summary>
	public static class Run
	{
		/// <summary>
		/// Opens file, folder, applications,
		/// web pages or any other supported types with a program that
		/// is associated with it.
		/// </summary>
		/// <param name="path">Target path</param>
		/// <param name="err">Show error (if any)</param>
		public static void OpenPath(string path, bool err)
		{
			// use a try block to catch and show exceptions
			try
			{
				System.Diagnostics.Process.Start(path);
			}
			catch (Exception ex)
			{
				if (err)
				MessageBox.Show(ex.Message, Application.ProductName,
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Opens url with the default web browser that is
		/// currently installed on the computer.
		/// </summary>
		/// <param name="site">Url link</param>
		/// <param name="err">Show error (if any)</param>
		public static void Web(string site, bool err)
		{
			// use a try block to catch and show exceptions
			try
			{
				// launch the default browser
				System.Diagnostics.Process.Start(site);
			}
			catch (Exception ex)
			{
				if (err)
				MessageBox.Show(ex.Message, Application.ProductName,
					MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
		}

		/// <summary>
		/// Defines what mode should be used for shut-down/hibernate
		/// or restart
		/// </summary>
		public enum ShutDownMode
		{
			/// <summary>
			/// Normal shut-down
			/// </summary>
			ShutDown,
			/// <summary>
			/// Forced shut-down
			/// </summary>
			ForcedShutDown,
			/// <summary>
			/// Standby or hibernate/sleep
			/// </summary>
			Sleep,
			/// <summary>
			/// Force standby or hibernate/sleep
			/// </summary>
			ForcedSleep,
			/// <summary>
			/// Deep sleep or hibernates
			/// </summary>
			Hibernate,
			/// <summary>
			/// Force deep sleep or hibernates
			/// </summary>
			ForcedHibernate,
			/// <summary>
			/// Restart computer
			/// </summary>
			Restart,
			/// <summary>
			/// Force restart
			/// </summary>
			ForcedRestart,
			/// <summary>
			/// Cancels shut-down
			/// </summary>
			None
		}
	}
}
