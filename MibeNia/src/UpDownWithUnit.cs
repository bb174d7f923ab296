/*
 * Puts a right-docked unit caption inside the spin control's edit box and makes that box
 * read-only. UpdateEditText always blanks the text, so the number never appears and only the
 * caption shows. Setting the Label property calls SetMargin once a window handle exists, and
 * handle creation calls it as well.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace MibeNia
{
    public class UpDownWithUnit : NumericUpDown
    {
        private const int EM_SETMARGINS = 0xd3;
        private const int EC_RIGHTMARGIN = 0x0002;

        private System.ComponentModel.IContainer components;

        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        static extern IntPtr SendMessage(IntPtr hwnd, int msg, int wParam, int lParam);

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        Label label;

        public UpDownWithUnit()
        {
            // The cast below throws InvalidCastException if the child at index 1 is not a TextBox.
            var textbox = Controls[1];  // 1:textbox, 0:buddyButtons
            this.label = new Label()
            {
                Text = "MHz",
                Dock = DockStyle.Right,
                AutoSize = true
            };
            textbox.Controls.Add(label);
            ((TextBox)textbox).ReadOnly = true;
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
                // Before the handle exists, SetMargin is skipped here; OnHandleCreated calls it
                // later, so a caption set earlier still gets it.
                if (IsHandleCreated)
                {
                    SetMargin();
                }
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            SetMargin();
        }

        protected override void UpdateEditText()
        {
            // Blanking Text here leaves Value untouched, so the spin buttons still change the
            // number while the box shows nothing.
            this.Text = "";
        }

        void SetMargin()
        {
            // Same as ScalarEditor: the right margin of the edit box is the caption's width.
            SendMessage(Controls[1].Handle, EM_SETMARGINS, EC_RIGHTMARGIN, label.Width << 16);
        }
    }
}
