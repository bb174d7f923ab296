/*
 * Shows one device parameter in a text box with a unit label and optional step buttons, and keeps
 * a raw ushort value in step with what is displayed. A constructor loads the scaling (divider,
 * offset, unit, label function) and the parameter entry. It then renders the value once through
 * ValueUpdate with validation suppressed, and UpdatedScatOrDev pulls the data type, min, max and
 * step into fields. Typed text flows back through TextValidate, which rescales it into the raw
 * value and checks it against those bounds; the buttons and the timer go through ScrollValue
 * instead. The skipTextValidation flag is shared state that every programmatic write of the text
 * sets and clears, so formatted or label text is not parsed back as input.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace MibeNia {
    public class ParamEditor : UserControl {
        /// <summary>
        /// State for one press-and-hold of a step button, carried in the timer's Tag so that
        /// tmr_Tick can read and change it between ticks.
        /// </summary>
        private class tmrTag {
            /// <summary>
            /// Current step multiplier, starting at +1 or -1; a double so it can grow by 10% per
            /// tick while whole steps are taken from it by truncation.
            /// </summary>
            public double amount;
            /// <summary>
            /// Ticks still to wait before repeating begins, so a short click gives only the single
            /// step taken on mouse down.
            /// </summary>
            public int delay;
            public tmrTag(int direction, Timer tmr) {
                amount = direction;
                delay = 10;
                tmr.Tag = this;
                tmr.Enabled = true;
            }
            /// <summary>
            /// The new instance registers itself in tmr.Tag and enables the timer, so the returned
            /// object needs no reference.
            /// </summary>
            public static void StartRepeating(int direction, Timer tmr) { new tmrTag(direction, tmr); }
            /// <summary>
            /// Clearing Tag as well as disabling means a tick that is already queued sees null in
            /// tmr_Tick and stops instead of stepping once more.
            /// </summary>
            public static void StopRepeating(Timer tmr) {
                tmr.Enabled = false;
                tmr.Tag = null;
            }
        }
        /// <summary>
        /// Raw, unscaled parameter value as the device stores it; the displayed number is this
        /// value minus offset, divided by divider.
        /// </summary>
        private ushort value;
        private NordeTiaCfg.Device dev;
        /// <summary>
        /// Parameter table entry; while it is null, ValueUpdate and ScrollValue do nothing.
        /// </summary>
        PropTable.paramsvalueprop_entry_t pe;
        private PropTable.param_datatype_e dataType;
        /// <summary>
        /// min, max and adjStep are raw values loaded by UpdatedScatOrDev; they stay 0 when no
        /// entry can be found.
        /// </summary>
        private ushort min;
        private ushort max;
        private ushort adjStep;
        private ushort divider;
        private ushort offset;
        private string unit;
        private paramscatalog_entry_t.ptrGetLabelFunction_t ScatGetLabelFunction;
        private ToolTip ttReadOnly;

        private string previousText;
        private int previousSelStart;
        private int previousSelLength;
        private const int TextParsingOK = 0;
        private const int TextParsingOngoing = 1;
        private const int TextParsingOutOfRange = 2;
        private const int TextParsingError = 3;
        private const int TextParsingRaw = 4;

        /// <summary>
        /// Set around every programmatic change of txt.Text so that txt_TextChanged does not run
        /// TextValidate on text the control wrote itself.
        /// </summary>
        private bool skipTextValidation;
        private bool plusMinuButtonsVisible;

        private Button btnOk;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox txt;
        private System.Windows.Forms.Label lbl;
        private System.Windows.Forms.Button btnPlus;
        private System.Windows.Forms.Button btnMinus;
        private System.Windows.Forms.Timer tmr;

        /// <summary>
        /// Both events are raised from txt_KeyPress, in read-only mode as well.
        /// </summary>
        public event EventHandler EscPressed;
        public event EventHandler EnterPressed;
        /// <summary>
        /// Raw value, which TextValidate may already have clamped to min or max while the text
        /// still shows an out-of-range number.
        /// </summary>
        public ushort Value {
            get {
                return value; 
            }
        }

        /// <summary>
        /// Leaves pe and dev null, so ValueUpdate and ScrollValue skip their work, and min, max and
        /// adjStep keep their defaults of 0.
        /// </summary>
        public ParamEditor(Button btnOk = null) {
            BasicConstructor();

            //This constructor exclusively targets the datatype PAR_DATATYPE_SCALAR, all the others must pass some parameters (through the other constructors)

            value = 0;
            divider = 1;
            offset = 0;
            unit = "";
            ScatGetLabelFunction = null;
            pe = null;
            dev = null;
            this.btnOk = btnOk;
        }
        public ParamEditor(Params.par_supercatalog_indexes_e scat, NordeTiaCfg.Device dev, Button btnOk = null) {
            BasicConstructor();

            //This constructor can be called even for datatype != PAR_DATATYPE_SCALAR, just pass the correct scat and device.

            value = (ushort)UiGraphics.GetRawVal(dev.device, (int)scat);
            divider = Params.ParametersSuperCatalogTable[(int)scat].Divider;
            offset = Params.ParametersSuperCatalogTable[(int)scat].Offset;
            unit = Params.ParametersSuperCatalogTable[(int)scat].Unit;
            ScatGetLabelFunction = Params.ParametersSuperCatalogTable[(int)scat].ptrGetLabelFunction;
            // The device's table being unavailable is treated as a disconnection, and construction
            // is aborted with an exception.
            PropTable o = PropTable.Get(dev);
            if (o != null) {
                pe = o.Items[(int)Params.ParamCatalog2ParamTable(scat, dev.device)];
            } else {
                throw new Exception("Device disconnected");
            }
            this.dev = dev;
            this.btnOk = btnOk;
            ushort idx = Params.ParamCatalog2ParamTable(scat, dev.device);
            // Typing is allowed only when the parameter has no label function at the catalog level
            // or in its management entry, since a label would not parse as a number; every other
            // case, including a missing table or management entry, makes the box read-only so that
            // only the step buttons change the value.
            if (Params.ParametersSuperCatalogTable[(int)scat].ptrGetLabelFunction == null && dev.device.propTable != null && dev.device.propTable.Items[idx].ptrParamManagement != null && dev.device.propTable.Items[idx].ptrParamManagement.ptrGetLabelFunction == null) {
                this.ReadOnly = false;
            } else {
                this.ReadOnly = true;
            }
            // ValueUpdate writes Text, which raises TextChanged; validation is suppressed so the
            // formatted text is not parsed back into value.
            skipTextValidation = true;
            ValueUpdate();
            skipTextValidation = false;
            // Runs after ValueUpdate, so the data type, bounds and step are loaded only once the
            // value has been shown.
            UpdatedScatOrDev(scat);
        }
        /// <summary>
        /// Same as the previous constructor, but it takes the starting value from the caller
        /// instead of the device and leaves ReadOnly at its default.
        /// </summary>
        public ParamEditor(ushort value, Params.par_supercatalog_indexes_e scat, NordeTiaCfg.Device dev, Button btnOk = null) {
            BasicConstructor();

            //This constructor can be called even for datatype != PAR_DATATYPE_SCALAR, just pass the correct scat and device

            this.value = value;
            divider = Params.ParametersSuperCatalogTable[(int)scat].Divider;
            offset = Params.ParametersSuperCatalogTable[(int)scat].Offset;
            unit = Params.ParametersSuperCatalogTable[(int)scat].Unit;
            ScatGetLabelFunction = Params.ParametersSuperCatalogTable[(int)scat].ptrGetLabelFunction;
            PropTable o = PropTable.Get(dev);
            if (o != null) {
                pe = o.Items[(int)Params.ParamCatalog2ParamTable(scat, dev.device)];
            } else {
                throw new Exception("Device disconnected");
            }
            this.dev = dev;
            this.btnOk = btnOk;
            skipTextValidation = true;
            ValueUpdate();
            skipTextValidation = false;
            UpdatedScatOrDev(scat);
        }
        public ParamEditor(ushort value, PropTable.paramsvalueprop_entry_t pe, NordeTiaCfg.Device dev, Button btnOk = null, ushort divider = 1, ushort offset = 0, string unit = "", paramscatalog_entry_t.ptrGetLabelFunction_t ScatGetLabelFunction = null) {
            BasicConstructor();

			//This constructor is really a general constructor, it's parameters are a mix of he previous constructors parameters -- very convenient

            this.value = value;
            this.divider = divider;
            this.offset = offset;
            this.unit = unit;
            this.ScatGetLabelFunction = ScatGetLabelFunction;
            this.pe = pe;
            this.dev = dev;

            this.btnOk = btnOk;

            skipTextValidation = true;
            ValueUpdate();
            skipTextValidation = false;
            // SCAT_INDEXES_NUMBER fails the index check in UpdatedScatOrDev, so no catalog lookup
            // happens and only the given pe supplies the data type and bounds.
            UpdatedScatOrDev(Params.par_supercatalog_indexes_e.SCAT_INDEXES_NUMBER); //just to gather some more info
        }

        /// <summary>
        /// Shared set-up that runs first in every constructor, before any field is filled from
        /// parameter data.
        /// </summary>
        void BasicConstructor() {
            InitializeComponent();
            skipTextValidation = false;
            plusMinuButtonsVisible = false;
            previousText = "";
            previousSelStart = 0;
            previousSelLength = 0;
            ttReadOnly = new ToolTip(components);
        }
        /// <summary>
        /// In read-only mode, focus goes to the plus button with the text selection hidden, so
        /// keyboard Return or Space steps the value; otherwise all of the text is selected for
        /// overwriting.
        /// </summary>
        public void SelectAll() {
            if (ReadOnly) {
                txt.SelectionStart = 0;
                txt.SelectionLength = 0;
                txt.HideSelection = true;
                btnPlus.Select();
                btnPlus.Focus();
            } else {
                txt.Select();
                txt.Focus();
                txt.SelectAll();
            }
        }
        /// <summary>
        /// Fills dataType, min, max and adjStep from pe, first finding pe through the device's
        /// table when it was not supplied and scat is a real catalog index.
        /// </summary>
        private void UpdatedScatOrDev(Params.par_supercatalog_indexes_e scat) {
			//just to gather some more info
            if (pe == null && dev != null && dev.device != null && dev.device.propTable != null && (int)scat < (int)Params.par_supercatalog_indexes_e.SCAT_INDEXES_NUMBER) {
                pe = dev.device.propTable.Items[Params.ParamCatalog2ParamTable(scat, dev.device)];
            }
            if (pe != null) {
                // A config-dependent function, when present, asks the device for each value, so
                // bounds can change with the device's current configuration; otherwise the entry's
                // fixed values are used.
                if (pe.ptrGetConfigDependentValueFunc != null && dev != null && dev.device != null) {
                    dataType = (PropTable.param_datatype_e)pe.ptrGetConfigDependentValueFunc(dev.device, PropTable.requestedvalue_t.RETURN_HR_DATATYPE_VALUE);
                    min = pe.ptrGetConfigDependentValueFunc(dev.device, PropTable.requestedvalue_t.RETURN_HR_MIN_VALUE);
                    max = pe.ptrGetConfigDependentValueFunc(dev.device, PropTable.requestedvalue_t.RETURN_HR_MAX_VALUE);
                    adjStep = pe.ptrGetConfigDependentValueFunc(dev.device, PropTable.requestedvalue_t.RETURN_HR_ADJSTEP_VALUE);
                } else {
                    dataType = pe.DataType;
                    min = pe.Min;
                    max = pe.Max;
                    adjStep = pe.AdjStep;
                }
            }
        }
        public bool PlusMinusButtons {
            get { return plusMinuButtonsVisible; }
            // Layout is recalculated before the buttons are shown or hidden, so the text box
            // already has its new width when they appear.
            set {
                plusMinuButtonsVisible = value;
                ControlsUpdate();
                btnPlus.Visible = plusMinuButtonsVisible;
                btnMinus.Visible = plusMinuButtonsVisible;
            }
        }
        /// <summary>
        /// Only the setter is overridden: the font is pushed to all four child controls and the
        /// layout is redone for their new heights.
        /// </summary>
        public override Font Font {
            set {
                lbl.Font = value;
                txt.Font = value;
                btnPlus.Font = value;
                btnMinus.Font = value;
                ControlsUpdate();
            }
        }
        public Font LabelFont {
            get { return lbl.Font; }
            set {
                lbl.Font = value;
                ControlsUpdate();
            }
        }
        public Font TextFont {
            get { return txt.Font; }
            set {
                txt.Font = value;
                ControlsUpdate();
            }
        }
        /// <summary>
        /// Maps to the inner text box, so setting it raises TextChanged and validates the text
        /// unless skipTextValidation is set.
        /// </summary>
        public override string Text {
            get { return txt.Text; }
            set { txt.Text = value; }
        }
        /// <summary>
        /// Stored on the inner text box; it also steers key filtering, TextValidate and SelectAll.
        /// </summary>
        public bool ReadOnly {
            get { return txt.ReadOnly; }
            set { txt.ReadOnly = value; }
        }
        public string Label {
            get { return lbl.Text; }
            set {
                lbl.Text = value;
                ControlsUpdate();
            }
        }
        /// <summary>
        /// Redraws the text and unit label from value, resetting the background that TextValidate
        /// may have coloured for out-of-range input.
        /// </summary>
        void ValueUpdate() {
            BackColor = System.Drawing.SystemColors.Window;
            txt.BackColor = BackColor;

            //The following commands must test pe != null because the dev device could be in the process of being disconnected by another thread

            if (pe != null && !(dev != null && PropTable.Get(dev) == null)) {
                // The data type can depend on the device configuration, so it is asked for again
                // on every redraw rather than taken from dataType.
                PropTable.param_datatype_e localDataType = pe.DataType;
                if (pe.ptrGetConfigDependentValueFunc != null && dev != null && dev.device != null) {
                    localDataType = (PropTable.param_datatype_e)pe.ptrGetConfigDependentValueFunc(dev.device, PropTable.requestedvalue_t.RETURN_HR_DATATYPE_VALUE);
                }
                // Plain number path: for example with divider 10, value 235 and GetDecimal
                // returning 1, the format is "{0:0.0}" and the text becomes "23.5", followed by
                // the unit.
                if (localDataType == PropTable.param_datatype_e.PAR_DATATYPE_SCALAR && (pe.ptrParamManagement == null || pe.ptrParamManagement.ptrGetLabelFunction == null) && ScatGetLabelFunction == null) {
                    byte c = UiGraphics.GetDecimal(divider);
                    Text = string.Format("{0:0." + new string('0', c) + "}", ((decimal)value - (decimal)offset) / (decimal)divider);
                    // The label is only rewritten when the unit differs, to avoid redoing the
                    // layout on every step.
                    if (!Label.Equals(unit)) {
                        if (unit.Length == 0) {
                            // With no unit, the label becomes a single space and the number is
                            // centred.
                            Label = " ";
                            this.txt.TextAlign = HorizontalAlignment.Center;
                        } else {
                            Label = unit;
                            this.txt.TextAlign = HorizontalAlignment.Right;
                        }
                    }
                } else if (localDataType == PropTable.param_datatype_e.PAR_DATATYPE_LIST || localDataType == PropTable.param_datatype_e.PAR_DATATYPE_ONOFF || localDataType == PropTable.param_datatype_e.PAR_DATATYPE_CUSTOM || localDataType == PropTable.param_datatype_e.PAR_DATATYPE_SCALAR) {
                    if (Label.Length != 0) {
                        Label = "";
                    }
                    if (pe.ptrParamManagement != null && pe.ptrParamManagement.ptrGetLabelFunction != null) {
                        string parLabel = "";
                        parLabel = pe.ptrParamManagement.ptrGetLabelFunction(dev.device, value, ref parLabel);
                        Text = parLabel;
                    } else if (ScatGetLabelFunction != null) {
                        Text = ScatGetLabelFunction(dev.device, value);
                    } else {
                        Text = "--";
                    }
                    this.txt.TextAlign = HorizontalAlignment.Center;
                } else {
                    Text = "--";
                    this.txt.TextAlign = HorizontalAlignment.Center;
                }
            }
        }
        /// <summary>
        /// Lays out one row: the minus button at the left, the plus button at the right, the label
        /// just left of the plus button, and the text box filling the space between.
        /// </summary>
        void ControlsUpdate() {
            int height = Math.Max(lbl.Height, txt.Height);

            if (plusMinuButtonsVisible) {
                // Zeroing the height of the AutoSize buttons lets them settle at their preferred
                // height, which is then folded into the row height.
                btnPlus.Height = 0;
                btnMinus.Height = 0;
                height = Math.Max(height, btnPlus.Height);
                height = Math.Max(height, btnMinus.Height);
            }

            lbl.Top = 0;
            txt.Top = 0;
            txt.Height = height;
            if (plusMinuButtonsVisible) {
                // Both buttons are made as wide as the wider one, so the text box starts exactly
                // where the minus button ends.
                btnPlus.Width = 0;
                btnMinus.Width = 0;
                btnPlus.Width = Math.Max(btnPlus.Width, btnMinus.Width);
                btnMinus.Width = btnPlus.Width;
                btnPlus.Left = ClientSize.Width - btnPlus.Width;
                btnPlus.Top = 0;
                btnMinus.Left = 0;
                btnMinus.Top = 0;
                lbl.Left = btnPlus.Left - lbl.Width;
                txt.Left = btnPlus.Width;
            } else {
                txt.Left = 0;
                lbl.Left = ClientSize.Width - lbl.Width;
            }
            txt.Width = lbl.Left - txt.Left;
            // Keeps the border allowance and makes the client area exactly one row high; for
            // example Height 76, ClientSize.Height 72 and a row of 20 give Height 24.
            Height = Height - ClientSize.Height + height;
        }
        /// <summary>
        /// In read-only mode any key shows a hint instead of being filtered; otherwise only digits,
        /// '.', ',' and control characters reach the text box.
        /// </summary>
        private void txt_KeyPress(object sender, KeyPressEventArgs e) {
            if (ReadOnly) {
                ttReadOnly.Show("This parameter can only be changed with the plus or minus buttons", txt, 5000);
            } else if (!Char.IsControl(e.KeyChar)
                && !Char.IsDigit(e.KeyChar)
                && e.KeyChar != '.' && e.KeyChar != ',') {
                e.Handled = true;
            }
            // Enter and Escape are reported after filtering, whatever the read-only state.
            if (e.KeyChar == '\r') {
                if (EnterPressed != null) {
                    this.EnterPressed(this, EventArgs.Empty);
                }
            } else if (e.KeyChar == (char)Keys.Escape) {
                if (EscPressed != null) {
                    this.EscPressed(this, EventArgs.Empty);
                }
            }
        }
        private void txt_TextChanged(object sender, EventArgs e) {
            if (!skipTextValidation) {
                TextValidate();
            }
        }
        /// <summary>
        /// Parses the typed text as a display number and turns it into a raw value, keeping the
        /// last text that parsed as the point to return to.
        /// </summary>
        void TextValidate() {
            if (ReadOnly) {
                return;
            }
            try {
                decimal val = 0;
                // Empty text counts as 0, so clearing the box is accepted and then checked against
                // min like any other value.
                if (txt.Text.Length > 0) {
                    val = decimal.Parse(txt.Text);
                }

                // Text parsing done with success, save this condition
                previousText = txt.Text;
                previousSelStart = txt.SelectionStart;
                previousSelLength = txt.SelectionLength;

                // Display to raw: for example "23.5" with divider 10 and offset 0 gives 235, which
                // is what min and max are compared against.
                val = val * divider + offset;

                if (val < min || val > max) {
                    // Out of range
                    this.BackColor = Color.LightSalmon;
                    // The raw value is clamped to the nearer bound while the typed text is left as
                    // it is, and the OK button stays disabled until the input is back in range.
                    if (val < min) {
                        value = min;
                    } else if (val > max) {
                        value = max;
                    }
                    if (btnOk != null) {
                        btnOk.Enabled = false;
                    }
                    byte dec = UiGraphics.GetDecimal(divider);
                    // The hint shows the bounds in display units, using the same number of
                    // decimals as ValueUpdate.
                    ttReadOnly.Show("Value out of range. Min: " + string.Format("{0:0." + new string('0', dec) + "}", (decimal)min / (decimal)divider) + ", max: " + string.Format("{0:0." + new string('0', dec) + "}", (decimal)max / divider), txt, 0, txt.Height, 3000);
                } else {
                    // Valid parameter
                    value = (ushort)val;
                    this.BackColor = System.Drawing.SystemColors.Window;
                    if (btnOk != null) {
                        btnOk.Enabled = true;
                    }
                }

                txt.BackColor = BackColor;
            } catch (Exception) {
                // Text parsing failed, go back
                skipTextValidation = true;
                txt.Text = previousText;
                txt.SelectionStart = previousSelStart;
                txt.SelectionLength = previousSelLength;
                skipTextValidation = false;
            }
        }
        /// <summary>
        /// Double-clicking the unit label selects all of the text and validates it again, which
        /// re-applies the range colouring and the OK button state.
        /// </summary>
        private void lbl_DoubleClick(object sender, EventArgs e) {
            if (!ReadOnly) {
                txt.SelectionStart = 0;
                txt.SelectionLength = txt.Text.Length;
                TextValidate();
            }
        }

        /// <summary>
        /// Moves value by amount steps in the given direction and redraws it; it returns false only
        /// when the value cannot move further, and true otherwise, including when nothing was done
        /// because pe or the device table is missing.
        /// </summary>
        bool ScrollValue(int amount) {
            int idx;

            //The following commands must test pe != null because the dev device could be in the process of being disconnected by another thread

            if (pe != null && !(dev != null && PropTable.Get(dev) == null)) {
                // Every ValueUpdate below writes Text, so validation is held off until the end,
                // and each early return clears the flag again.
                skipTextValidation = true;
                if (dataType == PropTable.param_datatype_e.PAR_DATATYPE_SCALAR || dataType == PropTable.param_datatype_e.PAR_DATATYPE_LIST || dataType == PropTable.param_datatype_e.PAR_DATATYPE_CUSTOM) {
                    // Arithmetic stepping is used unless the entry supplies its own increase or
                    // decrease function for this direction.
                    if ((amount > 0 && pe.ptrParamManagement.IncreaseParameterValueFunction == null) || (amount < 0 && pe.ptrParamManagement.DecreaseParameterValueFunction == null)) { 
                        idx = value + amount * adjStep; //it's important to initialise idx with value even if the subsequent commands seem to make more sense by starting from scratch, in case the adjStep value is huge
                        if (adjStep != 0) {
                            // At a bound, the value is first snapped to the adjStep grid so later
                            // steps land on multiples of adjStep.
                            if (value == min) {
                                if (amount < 0) {
                                    skipTextValidation = false;
                                    return false; //if we request to lower the value, but we are already at the min, don't do anything
                                } else {
                                    // For example with value = min = 3, adjStep 5 and amount 1:
                                    // idx is 8, rounds down to 5, and the new value is 5.
                                    idx = adjStep * (idx / adjStep); //round to adjStep (lower)
                                    if (idx == value) { //if the rounded value is already our value, next time we press the adjStep button, we want to go to the next value
                                        idx += adjStep;
                                    }
                                }
                            } else if (value == max) {
                                if (amount > 0) {
                                    skipTextValidation = false;
                                    return false; //if we request to raise the value, but we are already at the max, don't do anything
                                } else {
                                    // For example with value = max = 98, adjStep 5 and amount -1:
                                    // idx is 93, 5 * (1 + 18) gives 95, and the new value is 95.
                                    idx = adjStep * (1 + idx / adjStep); //round to adjStep (upper)
                                    if (idx == value) { //if the rounded value is already our value, next time we press the adjStep button, we want to go to the next value
                                        idx -= adjStep;
                                    }
                                }
                            }
                        }
                        // idx is an int, so a large step that goes past either end of the ushort
                        // range is clamped here; for example value 10, amount -50 and adjStep 1
                        // give -40, which becomes min.
                        if (idx > max) {
                            value = max;
                        } else if (idx < min) {
                            value = min;
                        } else {
                            value = (ushort)idx;
                        }

                        ValueUpdate();
                    } else {
                        device_entry_t devEntry;
                        if (dev != null) {
                            devEntry = dev.device;
                        } else {
                            devEntry = null;
                        }
                        // The entry's own functions decide the next value; getting the same value
                        // back means the end of the range was reached.
                        if (amount > 0) {
                            idx = (int)pe.ptrParamManagement.IncreaseParameterValueFunction(devEntry, value);
                        } else {
                            idx = (int)pe.ptrParamManagement.DecreaseParameterValueFunction(devEntry, value);
                        }
                        if (idx != value) {
                            value = (ushort)idx;
                            ValueUpdate();
                        } else {
                            skipTextValidation = false;
                            return false; //if we already reached the min/max of the value, don't do anything
                        }
                    }
                } else if (dataType == PropTable.param_datatype_e.PAR_DATATYPE_ONOFF) {
                    // On/off parameters ignore amount and toggle between 0 and 1.
                    if (value == 0) {
                        value = 1;
                    } else {
                        value = 0;
                    }
                    ValueUpdate();
                }
                skipTextValidation = false;
                // A value set by stepping always stays inside min and max, so the OK button is
                // enabled even if typed text had disabled it.
                if (btnOk != null) {
                    btnOk.Enabled = true;
                }
                if (ReadOnly) {
                    ttReadOnly.Hide(this);
                }
            }
            return true;
        }

        /// <summary>
        /// While a button is held, the first ten ticks only count down the delay; after that, each
        /// tick grows the step by 10% and applies its whole part, so steps stay at 1 until about
        /// the eighth tick, when 1.1 to the power of 8 passes 2.
        /// </summary>
        private void tmr_Tick(object sender, EventArgs e) {
            if (tmr.Tag == null) {
                tmr.Enabled = false;
            } else {
                if (((tmrTag)tmr.Tag).delay > 0) {
                    ((tmrTag)tmr.Tag).delay--;
                } else {
                    // Growth stops once amount is 10000 or more.
                    if (((tmrTag)tmr.Tag).amount < 10000) {
                        ((tmrTag)tmr.Tag).amount *= 1.1;
                    }
                    ScrollValue((int)((tmrTag)tmr.Tag).amount);
                }
            }
        }
        /// <summary>
        /// One step happens at once on press, and the timer takes over only if the button is held
        /// past the delay.
        /// </summary>
        private void btnPlus_MouseDown(object sender, MouseEventArgs e) {
            ScrollValue(1);
            tmrTag.StartRepeating(1, tmr);
        }
        /// <summary>
        /// Releasing the button ends the repeating that its MouseDown began.
        /// </summary>
        private void btnPlus_MouseUp(object sender, MouseEventArgs e) {
            tmrTag.StopRepeating(tmr);
        }
        private void btnMinus_MouseDown(object sender, MouseEventArgs e) {
            ScrollValue(-1);
            tmrTag.StartRepeating(-1, tmr);
        }
        private void btnMinus_MouseUp(object sender, MouseEventArgs e) {
            tmrTag.StopRepeating(tmr);
        }

        /// <summary>
        /// Return and Space stand in for the mouse, so the buttons can be held from the keyboard;
        /// the handlers are passed null because they never read the event arguments.
        /// </summary>
        private void btnPlus_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Space) {
                btnPlus_MouseDown(sender, null);
            }
        }
        private void btnPlus_KeyUp(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Space) {
                btnPlus_MouseUp(sender, null);
            }
        }
        private void btnMinus_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Space) {
                btnMinus_MouseDown(sender, null);
            }
        }
        private void btnMinus_KeyUp(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Space) {
                btnMinus_MouseUp(sender, null);
            }
        }

        #region GeneratedCode
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // The timer was created in components, so disposing components also stops and releases
            // it.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the four child controls and wires their events; the timer is attached to
        /// components here so Dispose can release it.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.txt = new System.Windows.Forms.TextBox();
            this.lbl = new System.Windows.Forms.Label();
            this.btnPlus = new System.Windows.Forms.Button();
            this.btnMinus = new System.Windows.Forms.Button();
            this.tmr = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // txt
            // 
            this.txt.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
						| System.Windows.Forms.AnchorStyles.Left) 
						| System.Windows.Forms.AnchorStyles.Right)));
            this.txt.BackColor = System.Drawing.SystemColors.Window;
            this.txt.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt.Location = new System.Drawing.Point(33, 5);
            this.txt.Name = "txt";
            this.txt.Size = new System.Drawing.Size(185, 15);
            this.txt.Margin = new System.Windows.Forms.Padding(4);
            this.txt.TabIndex = 0;
            this.txt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt.TextChanged += new System.EventHandler(this.txt_TextChanged);
            this.txt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_KeyPress);
            // 
            // lbl
            // 
            this.lbl.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lbl.AutoSize = true;
            this.lbl.Location = new System.Drawing.Point(227, 5);
            this.lbl.Name = "lbl";
            this.lbl.Size = new System.Drawing.Size(36, 17);
            this.lbl.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbl.TabIndex = 1;
            this.lbl.Text = "-*\\/*-";
            this.lbl.DoubleClick += new System.EventHandler(this.lbl_DoubleClick);
            // 
            // btnPlus
            // 
            this.btnPlus.AutoSize = true;
            this.btnPlus.Location = new System.Drawing.Point(199, 25);
            this.btnPlus.Name = "btnPlus";
            this.btnPlus.Size = new System.Drawing.Size(31, 28);
            this.btnPlus.Margin = new System.Windows.Forms.Padding(4);
            this.btnPlus.TabIndex = 2;
            this.btnPlus.Text = ">";
            this.btnPlus.UseVisualStyleBackColor = true;
            this.btnPlus.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnPlus_KeyDown);
            this.btnPlus.KeyUp += new System.Windows.Forms.KeyEventHandler(this.btnPlus_KeyUp);
            this.btnPlus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnPlus_MouseDown);
            this.btnPlus.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnPlus_MouseUp);
            // 
            // btnMinus
            // 
            this.btnMinus.AutoSize = true;
            this.btnMinus.Location = new System.Drawing.Point(128, 25);
            this.btnMinus.Name = "btnMinus";
            this.btnMinus.Size = new System.Drawing.Size(39, 28);
            this.btnMinus.Margin = new System.Windows.Forms.Padding(4);
            this.btnMinus.TabIndex = 3;
            this.btnMinus.Text = "<";
            this.btnMinus.UseVisualStyleBackColor = true;
            this.btnMinus.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnMinus_KeyDown);
            this.btnMinus.KeyUp += new System.Windows.Forms.KeyEventHandler(this.btnMinus_KeyUp);
            this.btnMinus.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnMinus_MouseDown);
            this.btnMinus.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnMinus_MouseUp);
            // 
            // tmr
            // 
            this.tmr.Tick += new System.EventHandler(this.tmr_Tick);
            // 
            // ParamEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Controls.Add(this.btnMinus);
            this.Controls.Add(this.btnPlus);
            this.Controls.Add(this.lbl);
            this.Controls.Add(this.txt);
            this.Name = "ParamEditor";
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Size = new System.Drawing.Size(347, 76);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
