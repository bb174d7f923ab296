/*
 * Static helpers for a Windows Forms program: they find the executable's folder, scale layout
 * values by screen DPI, compare a version string with the running assembly, trim float noise,
 * validate IPv4 text, show a modal text prompt, and read and write fixed-length strings. Some
 * helpers build on others. appPath ends its result with RPP, and InputBox sizes every control
 * through GetScaledPoint, which reads a DPI factor cached in a static field on first use.
 * RoundOffErrors picks its rounding digits from GetOrderOfMagnitude. The two binary string methods
 * are a matched pair: the writer pads to a fixed length with '\0' and the reader cuts at the first
 * '\0'.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;
using System.IO;

namespace MibeNia
{
    public static class Utils
    {
        /// <summary>
        /// returns path of the folder containing executable
        /// </summary>
        public static String appPath()
        {
            // CodeBase is a URI rather than a plain path, so its directory part is passed through
            // Uri to get a local file system path.
            String path = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase);
            path = new Uri(path).LocalPath;

            return RPP(path);
        }

        /// <summary>
        /// returns path with a "\" at end of the string
        /// </summary>
        public static String RPP(String path)
        {
            // The last character is indexed directly, so the path must be non-empty.
            if (path[(path.Length - 1)].Equals('\\')) return path;
            else return (path + '\\');
        }

        /// <summary>
        /// Apply screen scale factor to the value specified
        /// </summary>
        public static int GetScaledPoint(int unscaledPoint)
        {
            // The cast truncates rather than rounds. At a factor of 1.25, 75 becomes 93.75 and
            // then 93; at 1.5, 372 becomes 558.
            return (int)((float)unscaledPoint * GetScreenScaleFactor());
        }

        /// <summary>
        /// Zero means "not yet measured". The value is filled in by GetScreenScaleFactor and reused
        /// for the life of the process.
        /// </summary>
        private static float appScreenScaleFactor;

        /// <summary>
        /// Get screen scale factor from system DPI settings
        /// </summary>
        private static float GetScreenScaleFactor()
        {
            if (appScreenScaleFactor == 0)
            {
                // A Graphics object for the zero window handle reports the desktop DPI. It is only
                // created when the cache is empty and is disposed right after reading.
                using (Graphics g = Graphics.FromHwnd(IntPtr.Zero))
                {
                    float dpiX = g.DpiX;
                    float dpiY = g.DpiY;
                    // Only the horizontal DPI sets the factor, relative to the 96 DPI baseline.
                    // For example, 144 DPI gives 1.5.
                    appScreenScaleFactor = dpiX / 96;
                }
            }
            return appScreenScaleFactor;
        }

        public static string StringReplaceAt(string input, int index, char newChar)
        {
            if (input == null)
            {
                return null;
            }
            // A negative or past-the-end index returns the input unchanged instead of throwing.
            if (index >= input.Length)
            {
                return input;
            }
            if (index < 0)
            {
                return input;
            }
            char[] array = input.ToCharArray();
            array[index] = newChar;
            return new string(array);
        }


        /// <summary>
        /// The result is positive when the given version is newer than the running assembly, zero
        /// when equal and negative when older. Minor numbers are compared only when compareMinor is
        /// true and the majors match. For example, with assembly 2.3, "2.5" gives 0 for majors and
        /// then 5 - 3 = 2.
        /// </summary>
        public static int CompareVersion(string version, bool compareMinor = false)
        {
            if (version == null)
            {
                throw new FormatException("version string is empty");
            }
            if (version == "")
            {
                throw new FormatException("version string is empty");
            }
            // Any failure inside the try, including a non-numeric part or a missing minor part
            // when it is needed, is reported as a FormatException carrying the original text.
            try
            {
                char[] seps = new char[] { ',', '.', '/', '\\' };
                string[] number = version.Split(seps);
                int compareResult = Int32.Parse(number[0]) - Assembly.GetExecutingAssembly().GetName().Version.Major;
                if ((!compareMinor) || (compareResult != 0))
                {
                    return compareResult;
                }
                return (Int32.Parse(number[1]) - Assembly.GetExecutingAssembly().GetName().Version.Minor);
            }
            catch (Exception)
            {
                throw new FormatException("Version string is not formatted correctly " + version);
            }
        }

        /// <summary>
        /// Returns the order of magnitude of a number (how many digits are before the decimal point)
        /// </summary>
        public static int GetOrderOfMagnitude(float value)
        {
            float abs = Math.Abs(value);

            // Fast cases
            if (abs < 1000)
            {
                if (abs < 1) return 0;
                if (abs < 10) return 1;
                if (abs < 100) return 2;
                return 3;
            }
            if (abs < 1000000)
            {
                if (abs < 10000) return 4;
                if (abs < 100000) return 5;
                return 6;
            }
            if (abs < 10000000) return 7;
            if (abs < 100000000) return 8;
            if (abs < 1000000000) return 9;

            return ((int)Math.Truncate(Math.Log10(abs)) + 1);
        }

        /// <summary>
        /// Returns the order of magnitude of a number (how many digits are before the decimal point)
        /// </summary>
        public static int GetOrderOfMagnitude(double value)
        {
            double abs = Math.Abs(value);

            // Fast cases
            if (abs < 1000)
            {
                if (abs < 1) return 0;
                if (abs < 10) return 1;
                if (abs < 100) return 2;
                return 3;
            }
            if (abs < 1000000)
            {
                if (abs < 10000) return 4;
                if (abs < 100000) return 5;
                return 6;
            }
            if (abs < 10000000) return 7;
            if (abs < 100000000) return 8;
            if (abs < 1000000000) return 9;

            return ((int)Math.Truncate(Math.Log10(abs)) + 1);
        }

        /// <summary>
        /// Rounds off float point error on a number
        /// </summary>
        public static float RoundOffErrors(float value)
        {
            // The value keeps about six significant digits, a float's reliable precision. For
            // example, 123.4567891 has an order of 3, so it is rounded to 3 decimals, giving
            // 123.457.
            int OoM = GetOrderOfMagnitude(value);

            // Values below 1 (order 0) or with more than six integer digits are returned
            // unchanged.
            if ((OoM > 0) && (OoM <= 6))
                return (float)System.Math.Round(value, (6 - OoM));

            return value;
        }

        /// <summary>
        /// Rounds off float point error on a number
        /// </summary>
        public static double RoundOffErrors(double value)
        {
            int OoM = GetOrderOfMagnitude(value);

            // Doubles keep 13 significant digits. For example, 2.00000000000003 has an order of 1,
            // so it is rounded to 12 decimals, giving 2.
            if ((OoM > 0) && (OoM <= 13))
                return System.Math.Round(value, (13 - OoM));

            return value;
        }

        /// <summary>
        /// Check if an IP address is valid
        /// </summary>
        /// <param name="ip">String to be evaluated</param>
        /// <param name="allowPort">True to allow IP address with port specified</param>
        public static Boolean IpAddressIsValid(String ip, Boolean allowPort = true)
        {
            String[] address = ip.Split('.');
            // Exactly four dot-separated parts are required; a trailing ":port" stays inside the
            // fourth part.
            if (address.Length != 4)
                return false;   // IP address must have a length of 4

            // Loop all the 4 bytes

            int LastAddressByte = address.Length;
            // With ports allowed, the fourth part is checked separately below. Otherwise all four
            // parts must parse as bytes, so any port text fails.
            if (allowPort)
                LastAddressByte--;

            for (int i = 0; i < LastAddressByte; ++i)
            {
                try
                {
                    Byte.Parse(address[i]);
                }
                catch (Exception)
                {
                    return false;
                }
            }

            // Check if port is valid
            if (allowPort)
            {
                String[] portSplit = address[address.Length - 1].Split(':');
                if (portSplit.Length > 2)
                    return false;
                // Check port octet
                try
                {
                    Byte.Parse(portSplit[0]);
                }
                catch (Exception)
                {
                    return false;
                }

                try
                {
                    if (portSplit.Length == 2)
                        UInt16.Parse(portSplit[1]);
                }
                catch (Exception)
                {
                    return false;
                }
            }


            return true;
        }

        /// <summary>
        /// Shows a generic text input box
        /// </summary>
        public static DialogResult InputBox(string title, string promptText, ref string value, IWin32Window owner = null, bool isPassword = false)
        {
            Form form = new Form();
            Label label = new Label();
            TextBox textBox = new TextBox();
            Button buttonOk = new Button();
            Button buttonCancel = new Button();

            form.Text = title;
            label.Text = promptText;
            // value is both input and output: it pre-fills the box and receives the edited text.
            textBox.Text = value;
            if (isPassword)
            {
                textBox.PasswordChar = '*';
            }
            buttonOk.Text = "OK";
            buttonCancel.Text = "Cancel";
            // Giving each button a DialogResult closes the modal form with that result when the
            // button is clicked. AcceptButton and CancelButton below map Enter and Esc to the same
            // buttons.
            buttonOk.DialogResult = DialogResult.OK;
            buttonCancel.DialogResult = DialogResult.Cancel;

            label.SetBounds(GetScaledPoint(9), GetScaledPoint(20), GetScaledPoint(372), GetScaledPoint(13));
            textBox.SetBounds(GetScaledPoint(12), GetScaledPoint(36), GetScaledPoint(372), GetScaledPoint(20));
            buttonOk.SetBounds(GetScaledPoint(228), GetScaledPoint(72), GetScaledPoint(75), GetScaledPoint(23));
            buttonCancel.SetBounds(GetScaledPoint(309), GetScaledPoint(72), GetScaledPoint(75), GetScaledPoint(23));

            label.AutoSize = true;
            textBox.Anchor |= AnchorStyles.Right;
            buttonOk.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            buttonCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            form.ClientSize = new System.Drawing.Size(GetScaledPoint(396), GetScaledPoint(107));
            form.Controls.AddRange(new Control[] { label, textBox, buttonOk, buttonCancel });
            // The width is set again after the controls are added, so the auto-sized label's Right
            // edge is known. The width is the larger of 300 scaled units and the label's edge plus
            // a 10-unit margin.
            form.ClientSize = new System.Drawing.Size(Math.Max(GetScaledPoint(300), label.Right + GetScaledPoint(10)), form.ClientSize.Height);
            form.FormBorderStyle = FormBorderStyle.FixedDialog;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            form.AcceptButton = buttonOk;
            form.CancelButton = buttonCancel;

            DialogResult res;
            if (owner == null)
                res = form.ShowDialog();
            else
                res = form.ShowDialog(owner);


            // The text is read before Dispose. It is copied back even when Cancel is chosen, so
            // callers must check the returned result.
            value = textBox.Text;
            form.Dispose();
            return res;
        }

        /// <summary>
        /// Read a fixed length string from a file
        /// </summary>
        public static String BinaryReadFixedLengthString(BinaryReader br, int len)
        {
            // len counts characters; how many bytes that reads depends on the reader's encoding.
            char[] chars = br.ReadChars(len);
            // Look for terminating \0
            Int32 terminationIndex = Array.IndexOf(chars, '\0');

            // The text ends at the first '\0', so the field is expected to contain a terminator
            // within the characters read.
            return new String(chars, 0, terminationIndex);
        }

        /// <summary>
        /// Write a fixed length string to a file
        /// </summary>
        public static void BinaryWriteFixedLengthString(BinaryWriter bw, String txt, int len)
        {
            // At least one character must be left for the terminator, so the text must be strictly
            // shorter than len.
            if (txt.Length >= len)
            {
                throw new Exception("String to be written on file does not fit in the space available");
            }

            char[] characters = txt.ToCharArray();
            // A new char array is all '\0', so the padding fills the rest of the field. For
            // example, "abc" with len 8 writes 3 characters plus 5 zeros, which
            // BinaryReadFixedLengthString reads back as "abc".
            char[] termination = new char[len - characters.Length];
            termination[0] = '\0';

            bw.Write(characters);
            bw.Write(termination);
        }
    }
}
