using System;
using System.Windows.Forms;

namespace PELRIMEX
{
	/// <summary>
	///   Provides methods for checking form states and controls.
	/// </summary>
	public static class Forms
	{
		/// <summary>
		/// Checks if any of the application windows (forms) is active
		/// </summary>
		public static bool FormIsActive(string title)
		{
			try
			{
				// iterate open forms
				foreach (Form form in Application.OpenForms)
				{
					// if any of the forms is active
					// and has the same title as the currently active form
					if (Form.ActiveForm != null && Form.ActiveForm == form &&
						form.Text.StartsWith(title)) return true;
				}
			}
			catch { }

			return false;
		}

		/// <summary>
		/// Activates a form gets focus, if it's open
		/// </summary>
		public static bool ActivateForm(string title, Form exclude = null)
		{
			// iterate open forms
            foreach (Form form in Application.OpenForms)
            {
                // if form is not excluded and form title matches specified title
                if (exclude == null || exclude != form)
                    if (form.Text.StartsWith(title))
                    {
                        // if form is minimized, restore it to normal state 
                        if (form.WindowState == FormWindowState.Minimized)
                            form.WindowState = FormWindowState.Normal;
                        
                        // activate the form
                        form.Activate();
                        
                        // return true
                        return true;
                    }
            }
						
			// no form is found, return false
			return false;
		}
	}
}
