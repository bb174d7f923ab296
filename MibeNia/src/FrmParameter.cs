/*
 * Edits one device parameter in a modal dialog, and can instead run a timed, multi-step
 * cable-resistance measurement when the device uses that parameter. Every constructor sets pte,
 * dev and scat before building the ParamEditor and labels, because both read those fields.
 * Pressing OK does one of three things: it checks the value and hands it to changeCallback; or it
 * writes it to the device's holding register through Comm, with an optional retry and an external
 * save to register 113; or it reports that the operation is unsupported. Every path ends in
 * SaveCallback, which restores the OK button and closes the dialog. The wizard is a one-shot
 * System.Timers.Timer that is re-armed at each step, and its results come back to the UI thread
 * through wizardcb.Invoke.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Timers;

namespace MibeNia {
    public partial class FrmParameter : Form {
        /// <summary>
        /// Starting value of wizardTimeout in step 0, so register 31 is polled at most five times
        /// before the sixth tick aborts.
        /// </summary>
        private const int UISTATE_PAGE_CABLERES_WIZARD_RETRIES = 5;
        private const int UISTATE_PAGE_CABLERES_1_INTERVAL = 5000;
        private const int UISTATE_PAGE_CABLERES_2_INTERVAL = 2000;
        private const int UISTATE_PAGE_CABLERES_3_INTERVAL = 240000;
        /// <summary>
        /// Receives true when the value was accepted; SaveCallback(bool) is what gets passed here.
        /// </summary>
        public delegate void ptrParameterChangeCompletedCallback_t(bool success);
        /// <summary>
        /// Returns false when it will never invoke ccc, so btnOK_Click finishes the dialog itself.
        /// </summary>
        public delegate bool ptrParameterChangeCompleted_t(ushort Value, ptrParameterChangeCompletedCallback_t ccc);

        private NordeTiaCfg.Device dev;
        private Params.par_supercatalog_indexes_e scat;
        private ptrParameterChangeCompleted_t changeCallback;
        private ushort value;
        /// <summary>
        /// When set, the device-write path stores the value and reports success without sending
        /// anything.
        /// </summary>
        public bool SkipWrite;

        /// <summary>
        /// Carried as callbackData on the parameter write; tag is the holding register number and
        /// value is what was written.
        /// </summary>
        private class TagValueUInt16 {
            public ushort tag;
            public ushort value;
            public TagValueUInt16(ushort tag, ushort value)
            {
                this.tag = tag;
                this.value = value;
            }
        };

        /// <summary>
        /// Carried through the save write; when tag is 0, value holds the device address string to
        /// put back afterwards.
        /// </summary>
        private class TagValueUInt16String {
            public ushort tag;
            public string value;
            public TagValueUInt16String(ushort tag, string value)
            {
                this.tag = tag;
                this.value = value;
            }
        };

        /// <summary>
        /// Assigned only on the device-write path, just before the write is issued.
        /// </summary>
        public ushort Value
        {
            get { return this.value; }
        }

        /// <summary>
        /// btnOK_Click clears the OK text while an operation runs and SaveCallback puts "OK" back,
        /// so empty text means a write is in flight.
        /// </summary>
        private bool Busy
        {
            get
            {
                return btnOK.Text.Length == 0;
            }
        }

        /// <summary>
        /// Step 0 polls register 31 and then starts the measurement, step 1 is a short wait, and
        /// step 2 polls register 39 for completion.
        /// </summary>
        private int wizardstep = -1; //-1 == no wizard, 0/1/2 ...
        private int wizardBtnW;
        /// <summary>
        /// Captured straight after InitializeComponent, so leaving the wizard can undo the growth
        /// caused by SetQuestion.
        /// </summary>
        private int originalFormH;
        private ParamEditor pe;
        private PropTable.paramsvalueprop_entry_t pte;
        /// <summary>
        /// One-shot timer (1000 ms, AutoReset false); each step must set Enabled again or the
        /// wizard stops.
        /// </summary>
        private System.Timers.Timer wizardTimer;
        /// <summary>
        /// Countdown whose meaning depends on the step: poll retries in steps 0 and 2, wait ticks
        /// in step 1.
        /// </summary>
        private int wizardTimeout;
        /// <summary>
        /// Elapsed runs on a thread-pool thread because the timer has no SynchronizingObject, so
        /// completions are marshalled through this form before touching controls.
        /// </summary>
        private System.ComponentModel.ISynchronizeInvoke wizardcb;

        // NEW function that is given the pte (pt.Items[i]).
        //     dev = pte where the message will be sent (ready for broadcast).
        public FrmParameter(PropTable.paramsvalueprop_entry_t pte, ushort RawVal, ptrParameterChangeCompleted_t changeCallback, Params.par_supercatalog_indexes_e scat, NordeTiaCfg.Device dev = null, string text = null)
        {

            // pte, dev and scat must be set first: InitializeCustomComponent picks the ParamEditor
            // constructor from scat, and InitializeLabels reads pte.
            this.pte = pte;
            this.dev = dev;
            this.scat = scat;

            InitializeComponent();
            originalFormH = Height;

            wizardcb = this;

            // scat is a real catalog index here, so the editor is built from scat and dev and
            // these value and scaling arguments play no part.
            InitializeCustomComponent(0, 1, 0, "");
            InitializeLabels(RawVal, text);
            // Because changeCallback is not null, btnOK_Click sends the value to it instead of
            // calling the device-write code.
            this.changeCallback = changeCallback;
        }

        // NEW function that is given the pte directly (ex: pt.Items[i]).
        //     It is useful when the receiver is a class, instead
        //         of a form given by IxrilorSystemView
        // Doesn't write anywhere, invokes changeCallback instead
        public FrmParameter(PropTable.paramsvalueprop_entry_t pte, ushort RawVal, ptrParameterChangeCompleted_t changeCallback, ushort divider = 1, ushort offset = 0, string unit = "", paramscatalog_entry_t.ptrGetLabelFunction_t ScatGetLabelFunction = null, NordeTiaCfg.Device dev = null, string text = null)
        {
            this.pte = pte;
            this.dev = dev; //Used just for ScatGetLabelFunction
            this.scat = Params.par_supercatalog_indexes_e.SCAT_INDEXES_NUMBER; //This invalid value prevents calling the write functions

            InitializeComponent();
            originalFormH = Height;

            wizardcb = this;

            // scat is SCAT_INDEXES_NUMBER, so the editor is built from RawVal with the given
            // divider, offset and unit.
            InitializeCustomComponent(RawVal, divider, offset, unit, ScatGetLabelFunction);
            InitializeLabels(RawVal, text);
            this.changeCallback = changeCallback;
        }

        //Original function,
        //    it is given the scat to find the pte
        public FrmParameter(NordeTiaCfg.Device dev, Params.par_supercatalog_indexes_e scat)
        {
            this.dev = dev;
            this.scat = scat;

            InitializeComponent();
            originalFormH = Height;

            wizardcb = this;

            // If there is no table for the device, no editor is created and only the label is
            // filled in.
            PropTable pt = PropTable.Get(dev);
            if (pt != null)
            {
                bool wizardStarted = false;

                //Nominal battery series 1 cable(s) resistance
                byte offset = 40;
                if (
                    (scat == Params.par_supercatalog_indexes_e.SCAT_NOMINAL_BATT_CABLES_RES) ||
                    (scat == Params.par_supercatalog_indexes_e.SCAT_CABLE_RES_MEASUREMENT_START)
                    )
                {
                    // The wizard is offered only if catalog offset 40 is in use on this device;
                    // while it is shown pe stays null and Cancel acts as the switch to manual
                    // entry.
                    if (pt.Items[Params.ParamCatalog2ParamTablePT(offset, pt)].Used(dev.device, offset))
                    {
                        SetQuestion(Params.lang[1077]);
                        lblQuestion.Visible = true;
                        wizardstep = 0;
                        btnCancel.Text = "Insert value manually";
                        // Remembers the designer width so btnCancel_Click can restore it after
                        // widening the button for the longer text.
                        wizardBtnW = btnCancel.Width;
                        btnCancel.Width = 150;
                        wizardStarted = true;
                    }
                }

                //Then... it just invokes the InitializeCustomComponent,
                //        using its pop-up to ask some questions.
                if (!wizardStarted)
                {
                    // The usual case: build the editor, or the confirmation question, for this
                    // scat.
                    InitFromDevAndScat(dev, scat, pt);
                }
            }

            //Label
            lblParam.Text = Params.lang[268 + 3 * (int)scat];

            // With no callback, btnOK_Click writes straight to dev.
            changeCallback = null;
        }

        /// <summary>
        /// Grows the form until the measured text fits the label; this works because lblQuestion is
        /// anchored on all four sides and grows along with the form.
        /// </summary>
        private void SetQuestion(string text)
        {
            lblQuestion.Text = text;
            // Every caller shows the label anyway; shown first, because Mono does not resize a
            // hidden anchored control with the form, and the loop below would never end.
            lblQuestion.Visible = true;

            //Inspired by http://stackoverflow.com/a/3109297
            for (; ; )
            {
                Size size = System.Windows.Forms.TextRenderer.MeasureText(lblQuestion.Text, lblQuestion.Font);
                size.Height += 12; //This measure is ~12px lower than the real size

                if (size.Width > lblQuestion.Width)
                {
                    Width += size.Width - lblQuestion.Width;
                }
                else if (size.Height > lblQuestion.Height)
                {
                    Height += size.Height - lblQuestion.Height;
                }
                else
                {
                    break;
                }
            }
        }

        /// <summary>
        /// Also used by btnCancel_Click to swap from the wizard to manual entry, which is why pt is
        /// optional.
        /// </summary>
        private void InitFromDevAndScat(NordeTiaCfg.Device dev, Params.par_supercatalog_indexes_e scat, PropTable pt = null)
        {
            if (pt == null)
            {
                pt = PropTable.Get(dev);
                if (pt == null) //Cannot be null here, but you never know
                {
                    return;
                }
            }

            // Always adds a fresh editor control, which is hidden below if the parameter is set by
            // a function.
            InitializeCustomComponent(0, 1, 0, ""); //Anyway, edit ptr gets overriden

            // Replaces any pte already stored with the entry found through scat and the device.
            pte = pt.Items[Params.ParamCatalog2ParamTable(scat, dev.device)];

            //New page for UIState
            if (pte.ptrParamManagement.SetParameterValueFunction != null)
            {
                // Parameters set by a function get a yes/no question that uses the device's
                // current raw value, instead of a numeric editor.
                if (pte.ptrParamManagement.MsgConfirmEditFunction != null)
                {
                    ushort raw = (ushort)UiGraphics.GetRawVal(dev.device, (int)scat);
                    SetQuestion(pte.ptrParamManagement.MsgConfirmEditFunction(dev.device, raw));
                }
                else
                {
                    lblQuestion.Text = "";
                }

                lblQuestion.Visible = true;
                pe.Visible = false;
            }
            else
            {
                lblQuestion.Visible = false;
                pe.Visible = true;
            }
        }

        public void InitializeLabels(ushort RawVal, string text = null)
        {
            // Same visibility rule as InitFromDevAndScat, but the message function receives a null
            // device and the RawVal passed in.
            if (pte.ptrParamManagement.SetParameterValueFunction != null)
            {
                if (pte.ptrParamManagement.MsgConfirmEditFunction != null)
                {
                    SetQuestion(pte.ptrParamManagement.MsgConfirmEditFunction(null, RawVal)); //device not available here anyway
                }
                else
                {
                    lblQuestion.Text = "";
                }

                lblQuestion.Visible = true;
                pe.Visible = false;
            }
            else
            {
                lblQuestion.Visible = false;
                pe.Visible = true;
            }

            // I know, there were functions that didn't receive the text,
            // but the function with text is backwards compatible,
            // so why not give it the option :) 
            if (text == null)
            {
                // Without a catalog index there is no lang entry to look up, so a generic caption
                // is used.
                if (scat != Params.par_supercatalog_indexes_e.SCAT_INDEXES_NUMBER)
                {
                    text = Params.lang[268 + 3 * (int)scat];
                }
                else
                {
                    text = "Value";
                }
            }

            lblParam.Text = text;
        }

        private void InitializeCustomComponent(ushort value = 0, ushort divider  = 1, ushort offset = 0, string unit = "", paramscatalog_entry_t.ptrGetLabelFunction_t ScatGetLabelFunction = null)
        {
            // SCAT_INDEXES_NUMBER marks the constructor without a catalog index, so the editor is
            // built from the raw value and scaling instead.
            if (scat == Params.par_supercatalog_indexes_e.SCAT_INDEXES_NUMBER)
            {
                pe = new ParamEditor(value, pte, dev, btnOK, divider, offset, unit, ScatGetLabelFunction);
            }         
            else
            {
                pe = new ParamEditor(scat, dev, btnOK);
            }

            InitializeCustomComponentComplete();
        }

        private void InitializeCustomComponentComplete()
        {
            this.SuspendLayout();

            // With the designer sizes this gives y0_pe 57 and h_pe 89, so the editor sits at Y =
            // 57 + (89 - 29) / 2 - 15 = 72 and is 286 - 24 = 262 px wide.
            int y0_pe = lblParam.Size.Height + lblParam.Location.Y;
            int h_pe = btnCancel.Location.Y - y0_pe;

            //
            // paramEditorTime
            //
            this.pe.Anchor = AnchorStyles.None;
            this.pe.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.pe.Location = new System.Drawing.Point(12, y0_pe + (h_pe - 29)/2 - 15);
            this.pe.Name = "se"; //name = supercatalog_name
            this.pe.Size = new System.Drawing.Size(ClientSize.Width - 2 * pe.Location.X, 29);
            this.pe.TabIndex = 5;
            this.pe.PlusMinusButtons = true;
            
            Controls.Add(this.pe);
            this.ResumeLayout(false);

            // Enter and Esc in the editor go through the button handlers, so they pass the same
            // Enabled, Busy and wizard checks.
            pe.EnterPressed += keyOkPressed_Handler;
            pe.EscPressed += keyEscPressed_Handler;

            Focus();
            pe.Focus();
            pe.Select();
            pe.SelectAll();
        }

        private void keyOkPressed_Handler(object sender, object tag)
        {
            btnOK.PerformClick();
        }

        private void keyEscPressed_Handler(object sender, object tag)
        {
            btnCancel.PerformClick();
        }

        private void btnCancel_Click(object sender, EventArgs e) //Can be changed during wizard too
        {
            // PerformClick does nothing on a disabled button, but a direct call to the handler
            // would still arrive here.
            if (!btnCancel.Enabled) //In case the wizard class is invoked directly
            {
                return;
            }

            // Outside the wizard Cancel closes the dialog; inside it, Cancel drops back to manual
            // entry.
            if (wizardstep < 0)
            {
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
                Close();
            }
            else
            {
                wizardstep = -1;
                Height = originalFormH;
                // The measurement-start scat has no value to type in, so manual entry uses the
                // nominal resistance parameter instead.
                if(scat == Params.par_supercatalog_indexes_e.SCAT_CABLE_RES_MEASUREMENT_START)
                {
                    scat = Params.par_supercatalog_indexes_e.SCAT_NOMINAL_BATT_CABLES_RES;
                }
                InitFromDevAndScat(dev, scat);
                btnCancel.Text = "Cancel";
                btnCancel.Width = wizardBtnW;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Guards direct calls to the handler while the button is disabled.
            if (!btnOK.Enabled) //In case the wizard class is invoked directly
            {
                return;
            }

            if (wizardstep < 0)
            {
                // Stops a second write from being started while the first is still waiting for its
                // callback.
                if (Busy) //NOTE: an operation is ongoing, the edit Form doesn't return
                {
                    return;
                }

                if (pte == null)
                {
                    SaveCallback(false);
                    return;
                }

                ushort ValueToBeWritten;
                device_entry_t dev_entry;

                // NOTE: dev was a form of this class, but actually is the target dev;
                //       it may become a new device, even if we're currently editing an
                //       existing one already in the list, otherwise we would loose its
                //       target address at every broadcast!
                if (this.dev != null)
                {
                    dev_entry = this.dev.device;
                }
                else //target dev not given, our only hope here is that we're editing a function-set value!
                {
                    dev_entry = null;
                }

                // Function-managed parameters compute their own value from the device entry,
                // ignoring the editor.
                if (pte.ptrParamManagement.SetParameterValueFunction != null)
                {
                    ValueToBeWritten = pte.ptrParamManagement.SetParameterValueFunction(dev_entry);
                }
                else
                {
                    ValueToBeWritten = pe.Value;
                }

                // A non-zero status from the check rejects the value; it becomes a message through
                // MsgValueWritingStatusFunction when one exists, else the generic text.
                if ((dev != null) && (pte.ptrParamManagement != null) && (pte.ptrParamManagement.SelectedValueAllowedFunction != null))
                {
                    // fuction-managed set value
                    byte ValueStatus = pte.ptrParamManagement.SelectedValueAllowedFunction(dev_entry, ValueToBeWritten);
                    if (ValueStatus != 0)
                    {
                        if (pte.ptrParamManagement.MsgValueWritingStatusFunction != null)
                        {
                            SaveCallback(pte.ptrParamManagement.MsgValueWritingStatusFunction(ValueStatus));
                        }
                        else
                        {
                            SaveCallback("Invalid value");
                        }
                        return;
                    }
                }

                // The busy state is shown before the call, because the callback may finish later
                // through ccc.
                if (changeCallback != null)
                {
                    btnOK.Image = MibeNia.Properties.Resources.idler01;
                    btnOK.Text = "";

                    // Returning false means ccc will never be called, so the dialog finishes here
                    // with "Write failed!".
                    if (changeCallback(ValueToBeWritten, new ptrParameterChangeCompletedCallback_t(SaveCallback)) == false)
                    {
                        SaveCallback(false); //The callback wouldn't be called anymore
                        return;
                    }
                }
                else if(dev != null)
                {
                    // parameter in hold registers
                    int noOfPar = Params.ParamCatalog2ParamTable(scat, dev_entry); //Misra C
                    // A missing property table ends the dialog as a failed write.
                    PropTable pt = PropTable.Get(dev);
                    if (pt != null)
                    {

                        // double-check that the new address is not in the current list
                        if (scat == Params.par_supercatalog_indexes_e.SCAT_SLAVE_ADDRESS)
                        {

                            // Runs only when the slave address is being edited; the first clash
                            // shows a warning and leaves the dialog open without writing.
                            foreach (NordeTiaCfg.Device anotherDev in Globals.cfg.devices)
                            {
                                String new_addr = ValueToBeWritten.ToString(); //Wow, writability :D
                                // For Modbus TCP the address string also holds IP and port, so the
                                // candidate is built the same way before it is compared.
                                if (dev.protocol == NordeTiaCfg.Protocol.ModBusTCP)
                                {
                                    new_addr = NordeTiaCfg.Device.GetAddressTCP(dev.GetIpModBusTCP(), dev.GetPortModBusTCP().ToString(), ValueToBeWritten.ToString());
                                }

                                // The device being edited is skipped by reference, so keeping the
                                // same address is never reported as a clash.
                                if ((!object.ReferenceEquals(anotherDev, dev)) && anotherDev.protocol == dev.protocol && anotherDev.address.Equals(new_addr))
                                {
                                    System.Windows.Forms.MessageBox.Show(this, "Warning, a device with the same address" + System.Environment.NewLine +
                                        "is already in the list. Pleases remove it" + System.Environment.NewLine +
                                        "and check connections to avoid devices" + System.Environment.NewLine +
                                        "with duplicated slave addresses in" + System.Environment.NewLine +
                                        "the same network");
                                    return;
                                }
                            }
                        }

                        value = ValueToBeWritten;
                        btnOK.Image = MibeNia.Properties.Resources.idler01;
                        btnOK.Text = "";

                        // With SkipWrite the dialog still closes with OK, and the caller reads
                        // Value.
                        if (SkipWrite)
                        {
                            SaveCallback(true);
                        }
                        else
                        {
                            ushort hrReg = pte.HRNumber;
                            // The last constructor argument is true only for editor-entered
                            // values; WriteCallback reads it as verify and retries once on
                            // failure.
                            Comm.Do(new Comm.ActionWrite(dev, hrReg, ValueToBeWritten, WriteCallback, this, (pte.ptrParamManagement.SetParameterValueFunction == null)) { callbackData = new TagValueUInt16(hrReg, ValueToBeWritten) }, true, 0);
                        }
                    }
                    else
                    {
                        SaveCallback(false);
                    }
                }
                else
                {
                    // parameter not in hold registers ( and not in function-registers )
                    MessageBox.Show("Unsupported operation");
                    // Neither a callback nor a device is available, so nothing can receive the
                    // value.
                    DialogResult = DialogResult.Cancel;
                    Close();
                    return;
                }
            }
            else //continue wizard, call step 0,1,2
            {
                // Each OK press in wizard mode resets the question to the text at lang index 149.
                SetQuestion(Params.lang[149]); //Reset question label

                // Once the first OK is pressed, later wizard code and a later Cancel both see the
                // measurement-start scat.
                if (scat == Params.par_supercatalog_indexes_e.SCAT_NOMINAL_BATT_CABLES_RES)
                {
                    scat = Params.par_supercatalog_indexes_e.SCAT_CABLE_RES_MEASUREMENT_START;
                }

                //Step 0 -> start data measurements
                if ((scat == Params.par_supercatalog_indexes_e.SCAT_CABLE_RES_MEASUREMENT_START) && (wizardstep == 0))
                {
                    // Both buttons are hidden so nothing can interrupt the timer chain; the wizard
                    // ends only through SaveCallback.
                    btnOK.Visible = false;
                    btnCancel.Visible = false;

                    wizardTimer = new System.Timers.Timer(1000);
                    wizardTimer.Elapsed += new ElapsedEventHandler(wizardTimerEvent);
                    wizardTimer.AutoReset = false;
                    wizardTimer.Enabled = true;

                    // The first tick, after one second, polls register 31 through
                    // wizardTimerEvent.
                    wizardTimeout = UISTATE_PAGE_CABLERES_WIZARD_RETRIES;
                }
            }
        }

        /// <summary>
        /// Completion handler for the wizard's reads and writes; every failure or finish goes back
        /// to the UI thread through wizardcb.
        /// </summary>
        private void CommCallback(Comm.Action action)
        {

            /// WIZARD STEPS
            if (wizardstep == 0)
            {
                if (action is Comm.ActionRead)
                {
                    Comm.ActionRead act = (Comm.ActionRead)action;

                    if (act.result == IxrilorResult.SUCCESS)
                    {

                        // Tests bit 1 of register 31. If it is clear, the timer is re-armed and
                        // the read repeats on the next tick, using up one retry.
                        bool cable_res_max_speed = (act.values[0] & 2) == 0;

                        if (cable_res_max_speed)
                        {
                            wizardTimer.Enabled = true;
                        }
                        else
                        {
                            //Modbus controller  -  slave  -  RegNum   -  value when start - CallBack          - CallBackParams - ForceWrite
                            Comm.ActionWrite nextAction = new Comm.ActionWrite(dev, 39, 1, new Comm.Action.Callback_t(CommCallback), this, (dev.protocol == NordeTiaCfg.Protocol.ModBusRTU ? true : false)); //Force with RTU, verify with TCP

                            // Writes 1 to register 39 to start the measurement; its completion
                            // comes back here as an ActionWrite.
                            Comm.Do(nextAction, true, 5);
                        }
                    }
                    else
                    {
                        // A failed read ends the wizard with the message at lang index 4.
                        SaveCallbackDS d = new SaveCallbackDS(SaveCallback);
                        wizardcb.Invoke(d, new object[] { Params.lang[4] });
                    }
                }
                else if (action is Comm.ActionWrite)
                {
                    Comm.ActionWrite actW = (Comm.ActionWrite)action;
                    if (actW.result == IxrilorResult.SUCCESS)
                    {
                        // Step 1 starts at 2 and counts down to 0, then switches to step 2 on the
                        // following tick, so there are about three one-second ticks before polling
                        // starts.
                        wizardstep = 1;
                        wizardTimeout = 2;
                        wizardTimer.Enabled = true;
                    }
                    else
                    {
                        SaveCallbackDS d = new SaveCallbackDS(SaveCallback);
                        wizardcb.Invoke(d, new object[] { Params.lang[4] });
                    }
                }
                else
                {
                    throw new System.Exception("Unexpected action type in function CommCallback (wizardstep == 0)");
                }
            }
            //Step 1 -> wait
            else if (wizardstep == 2)
            {
                if (action is Comm.ActionRead)
                {
                    Comm.ActionRead actR = (Comm.ActionRead)action;

                    if (actR.result == IxrilorResult.SUCCESS)
                    {
                        // Register 39 is read here: 0 ends the wizard with success, 2 forces an
                        // abort, and any other value keeps polling.
                        int status = actR.values[0];
                        if (status == 0) //Done
                        {
                            SaveCallbackDB d = new SaveCallbackDB(SaveCallback);
                            wizardcb.Invoke(d, new object[] { true });
                            return;
                        }

                        if (status == 2) //Measurement not running: abort at the next timer event
                        {
                            // The next timer tick finds the countdown at zero and aborts with the
                            // message at lang index 4.
                            wizardTimeout = 0;
                        }
                        else if (wizardTimeout == 230)
                        {
                            // Shown once, ten polls after step 2 starts (240 counted down to 230),
                            // adding the text at lang index 150 under the question.
                            SetQuestion(Params.lang[149] + Environment.NewLine + Params.lang[150]);
                        }

                        wizardTimer.Enabled = true;
                    }
                    else
                    {
                        // A failed status read is not fatal; it only uses up one of the 240 polls.
                        wizardTimer.Enabled = true;
                    }
                }
                else
                {
                    throw new System.Exception("Unexpected action type in function CommCallback (wizardstep == 2)");
                }
            }
            else
            {
                // CommCallback is only expected in steps 0 and 2, because step 1 issues no Comm
                // actions.
                throw new System.Exception("Unexpected wizardstep in function CommCallback");
            }
        }

        /// <summary>
        /// Called on a thread-pool thread; each branch either issues a Comm action whose callback
        /// re-arms the timer, or re-arms the timer itself.
        /// </summary>
        private void wizardTimerEvent(Object source, ElapsedEventArgs e)
        {
            if (wizardstep == 0)
            {
                // Reached when all five step-0 polls saw the bit clear.
                if (wizardTimeout == 0)
                {
                    //Abort wizard
                    SaveCallbackDS d = new SaveCallbackDS(SaveCallback);
                    wizardcb.Invoke(d, new object[] { Params.lang[4] });
                    return;
                }

                // Decrements before issuing the read, so each tick from 5 down to 1 makes one read
                // attempt.
                wizardTimeout--;

                //Check status of measurement start... if max speed
                //Modbus controller - dev -   RegNum  -            Callback          - CallBackParams
                Comm.ActionRead action = new Comm.ActionRead(dev, 31, 1, new Comm.Action.Callback_t(CommCallback), this);

                //Comm using: act, immediate start, high prio: start as soon as it can
                Comm.Do(action, true, 5);
            }
            else if (wizardstep == 1)
            {
                if (wizardTimeout == 0)
                {
                    // The wait is over: the step-2 polling budget of 240 is loaded, which is about
                    // four minutes at one-second ticks plus the time each read takes.
                    wizardstep = 2;
                    wizardTimeout = 240;
                }
                else
                {
                    wizardTimeout--;
                }

                // Step 1 makes no Comm call, so the timer has to be re-armed here.
                wizardTimer.Enabled = true;
            }
            else if (wizardstep == 2)
            {
                // Reached after 240 polls without a zero status, or at once after status 2.
                if (wizardTimeout == 0)
                {
                    //Abort wizard
                    SaveCallbackDS d = new SaveCallbackDS(SaveCallback);
                    wizardcb.Invoke(d, new object[] { Params.lang[4] });
                    return;
                }

                wizardTimeout--;

                //Check status of the measurement
                //Modbus controller - dev -    RegNum   -            Callback          - CallBackParams
                Comm.ActionRead action = new Comm.ActionRead(dev, 39, 1, new Comm.Action.Callback_t(CommCallback), this);

                // The reply comes back to CommCallback, which re-arms the timer unless the
                // measurement has finished.
                Comm.Do(action, true, 0);
            }
            else
            {
                throw new System.Exception("Unexpected wizardstep in function wizardTimerEvent");
            }
        }

        /// <summary>
        /// First completion of the parameter write; it retries the same action once, with
        /// WriteCallback2 as the callback, if the write failed and verify was requested.
        /// </summary>
        private void WriteCallback(Comm.Action action)
        {
            if(action is Comm.ActionWrite) //Misra C
            {
                Comm.ActionWrite act = (Comm.ActionWrite)action;

                if(act.result != IxrilorResult.SUCCESS && act.verify)
                {
                    action.callback = new Comm.Action.Callback_t(WriteCallback2);
                    Comm.Do(action, true, 0);
                    return;
                }

                // Success, or a failure without verify, goes straight on to the save stage.
                WriteCallback2(action);
            }
        }

        private void WriteCallback2(Comm.Action action)
        {
            if (action is Comm.ActionWrite) //Misra C
            {
                Comm.ActionWrite act = (Comm.ActionWrite)action;

                // The external save runs only after a successful write and only for devices that
                // need it; otherwise the result is reported directly.
                if (act.result == IxrilorResult.SUCCESS && Params.PWD_NeedsExternalSaving(act.device.device))
                {
                    /// NOTE This function is called upon write confirmation.
                    // External write then is done automatically here,
                    // no handling or further question of data is needed from here!
                    TagValueUInt16String transferObject = null;
                    if (action.callbackData != null)
                    {
                        if (action.callbackData is TagValueUInt16)
                        {
                            TagValueUInt16 tagValueU = (TagValueUInt16)action.callbackData;
                            // Register 0 is treated as the address: dev is pointed at the new
                            // value so that the save write reaches it, and the old address string
                            // goes with the save so it can be put back afterwards.
                            if (tagValueU.tag == 0)
                            {
                                transferObject = new TagValueUInt16String(tagValueU.tag, dev.address);

                                dev.address = (dev.protocol == NordeTiaCfg.Protocol.ModBusTCP) ? NordeTiaCfg.Device.GetAddressTCP(dev.GetIpModBusTCP(), dev.GetPortModBusTCP().ToString(), tagValueU.value.ToString()) : tagValueU.value.ToString();
                            }
                        }
                    }

                    // Writes 1 to register 113 with verify off, passing transferObject on so the
                    // address can be restored at the end.
                    Comm.Do(new Comm.ActionWrite(dev, 113, 1, new Comm.Action.Callback_t(SaveCallback2), this, false) { callbackData = transferObject }, true, 0);
                }
                else
                {
                    SaveCallback(act);
                }
            }
        }

        private void SaveCallback2(Comm.Action action)
        {
            if (action is Comm.ActionWrite) //Misra C
            {
                Comm.ActionWrite act = (Comm.ActionWrite)action;

                // A failed save is tried once more, this time ending straight in SaveCallback
                // whatever the outcome.
                if (act.result != IxrilorResult.SUCCESS)
                {
                    Comm.Do(new Comm.ActionWrite(dev, 113, 1, new Comm.Action.Callback_t(SaveCallback), this, false) { callbackData = action.callbackData }, true, 0);
                }
                else
                {
                    SaveCallback(action);
                }
            }
        }

        /// <summary>
        /// The final step of the write chain: it puts back any address that was swapped and turns
        /// the action result into success or failure.
        /// </summary>
        private void SaveCallback(Comm.Action action)
        {
            if (action.callbackData != null)
            {
                if (action.callbackData is TagValueUInt16String)
                {
                    TagValueUInt16String tagValueS = (TagValueUInt16String)action.callbackData;
                    if (tagValueS.tag == 0)
                    {
                        // The previous address is restored whether or not the save succeeded.
                        dev.address = tagValueS.value;
                    }
                }
            }

            // The cast holds because every action that reaches this method is an ActionWrite.
            SaveCallback(((Comm.ActionWrite)action).result == IxrilorResult.SUCCESS);
        }

        /// <summary>
        /// Delegate types for the two SaveCallback overloads, needed so wizardcb.Invoke can pick
        /// the bool or string version.
        /// </summary>
        private delegate void SaveCallbackDB(bool success);
        private void SaveCallback(bool success)
        {
            SaveCallback(success ? "" : "Write failed!");
        }
        private delegate void SaveCallbackDS(string errorMessage);
        /// <summary>
        /// A zero-length message means success and closes the dialog with OK; any other text sets
        /// Cancel and is shown to the user.
        /// </summary>
        private void SaveCallback(string errorMessage)
        {
            // Restoring the button text also clears Busy.
            btnOK.Image = null;
            btnOK.Text = "OK";
            if (errorMessage.Length == 0)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                DialogResult = DialogResult.Cancel;
                MessageBox.Show(this, errorMessage);
            }        
        }

        private void FrmParameter_FormClosing(object sender, FormClosingEventArgs e)
        {
            // If the user chooses No the close is cancelled; if Yes, the dialog closes with Cancel
            // and any later completion is ignored.
            if (Busy)
            {
                DialogResult = DialogResult.Cancel;
                if (MessageBox.Show(this, "An operation is in progress and cannot be cancelled before its timeout. Do you want to close this window and ignore the result of such operation?", "Ongoing operation", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    e.Cancel = true;
                }          
            }

            if (!e.Cancel && wizardTimer != null)
            {
                wizardTimer.Elapsed -= wizardTimerEvent;
                wizardTimer.Stop();
            }
        }
    }
}
