/*
 * Docks a caption label inside the box and sets the edit control's right margin to the label's
 * width so typed text stops short of it.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace MibeNia
{
    public class ScalarEditor : TextBox
    {
		const int EM_SETMARGINS = 0xd3;
		const int EC_RIGHTMARGIN = 2;
		Label label;

        [DllImport("user32.dll")]
        static extern IntPtr SendMessage(IntPtr hwnd, int msg, int wParam,
                                         int lParam);

		public ScalarEditor ()
		{
			label = new Label
				{ 
					Text = "Unit",
					Dock = DockStyle.Right,
					AutoSize = true
				};
			Controls.Add (label);
		}

		public string Label
		{
			get 
			{
				return label.Text;
			}
			set
			{
				label.Text = value;
				// Without a handle there is no native control to message yet; OnHandleCreated
				// applies the margin later.
				if (IsHandleCreated) 
				{
					SetMargin ();
				}
			}
		}

		protected override void OnHandleCreated (EventArgs e)
		{
			base.OnHandleCreated (e);
			SetMargin ();
		}

		void SetMargin ()
		{
            // The right margin travels in lParam's high word, so a label 30 pixels wide sends 30
            // << 16.
            SendMessage(Handle, EM_SETMARGINS, EC_RIGHTMARGIN, 
                    label.Width << 16);
		}
    }
}
