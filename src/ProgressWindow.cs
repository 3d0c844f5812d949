/*
 * Runs a caller-supplied delegate on a BackgroundWorker behind a modal window with a progress bar,
 * a description and an optional Cancel button. The constructor lays out the form, stores the
 * delegate and its arguments, then starts the worker. DoWork calls the delegate with the worker,
 * its DoWorkEventArgs and the argument array. It keeps the returned array in m_return_obj and any
 * exception in ExceptionCaught instead of letting it propagate. Progress reports carrying a
 * BackgroundInvocation can change the optional label and run a delegate on the form's thread. The
 * window closes itself with OK when the work ends, or with Cancel from the button.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Reflection;
using System.ComponentModel;


namespace TALSADEX
{
    public class ProgressWindow : System.Windows.Forms.Form
    {

        private String m_uiObjectName = "ProgressWindow";
        private String m_helppath;
        System.Exception _exceptionCaught;

        /// <summary>
        /// Created with the form and started from the constructor, so the work begins before the
        /// window is shown.
        /// </summary>
        BackgroundWorker backgroundWorker1 = new BackgroundWorker();
        private System.Delegate exeFunc;
        private BackgroundWorker m_Worker;
        /// <summary>
        /// Gets the delegate's return value cast to object[]; stays null when the delegate throws.
        /// </summary>
        public object[] m_return_obj;

        private object[] passToFunc;

        private ELREVAN_OuterButton btnCancel;

        private InnerPane innerPane1;

        private System.Windows.Forms.ProgressBar prCompleted;

        private ELREVAN_Lable lblOptional;

        
        private System.ComponentModel.IContainer components;
        private ELREVAN_Lable lblHeaderDesc;

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            try
            {
                // CancelAsync throws InvalidOperationException while WorkerSupportsCancellation is
                // still false, which holds until DoWork sets it; the catch lets the window close
                // anyway. To stop early, the delegate must check CancellationPending itself.
                backgroundWorker1.CancelAsync();
            }
            catch
            {
            }
            this.Close();
        }

        public Exception ExceptionCaught
        {
            get { return _exceptionCaught; }
        }


        private void InitializeBackgroundWorker()
        {
            backgroundWorker1.DoWork += new DoWorkEventHandler(backgroundWorker1_DoWork);
            backgroundWorker1.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backgroundWorker1_RunWorkerCompleted);
            backgroundWorker1.ProgressChanged += new ProgressChangedEventHandler(backgroundWorker1_ProgressChanged);
            backgroundWorker1.RunWorkerAsync();
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            m_Worker = sender as BackgroundWorker;

            // Set before the delegate runs, so the delegate can call ReportProgress and see
            // cancellation requests through the worker it receives.
            m_Worker.WorkerReportsProgress = true;
            m_Worker.WorkerSupportsCancellation = true;
            try
            {
                // A return value that is not an object[] makes the cast throw, and that
                // InvalidCastException is stored like any other failure.
                m_return_obj = (object[])exeFunc.DynamicInvoke(new object[] { m_Worker, e, passToFunc });
            }
            catch (Exception ex)
            {
                if (ex.InnerException != null) //TargetInvocationException
                {
                    _exceptionCaught = ex.InnerException;
                }
                else
                {
                    _exceptionCaught = ex;
                }
            }

            e.Result = 1;
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // DoWork catches exceptions from the delegate, so this branch sees only failures
            // raised outside that try block.
            if (e.Error != null)
            {
                // Something went wrong.
                if (e.Error.InnerException != null)
                {
                    _exceptionCaught = e.Error.InnerException;
                }
                else
                {
                    _exceptionCaught = e.Error;
                }
            }

            //and close the window
            this.DialogResult = DialogResult.OK;
            btnCancel.Enabled = false;

            // The window closes with OK even when ExceptionCaught is set, so callers must check
            // that property, not just the dialog result.
            this.Close();
        }

        private void backgroundWorker1_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            if (e.UserState is BackgroundInvocation)
            {
                BackgroundInvocation background_invocation = (BackgroundInvocation)e.UserState;

                // An empty UserState leaves the label's earlier text in place.
                if (background_invocation.UserState.CompareTo("") != 0)
                {
                    lblOptional.Text = background_invocation.UserState;
                }

                if (background_invocation.FuncToRun != null)
                {
                    if (m_Worker == null)
                    {
                        m_Worker = sender as BackgroundWorker;
                    }
                    // Runs inside ProgressChanged, which the worker raises on the thread that
                    // started it, so this delegate can touch the form's controls.
                    background_invocation.FuncToRun.DynamicInvoke(background_invocation.Params);

                }
            }

            // Reports above 100 are capped; for example, a report of 120 shows as 100.
            prCompleted.Value = Math.Min(e.ProgressPercentage, 100);
            // Repaints at once instead of waiting for a later paint message.
            this.Update();
        }

        public ProgressWindow(System.Delegate funcToRun, object[] inpParams, String formTitle, String text, bool hasCancel, bool to100)
        {
            InitializeComponent();
            this.InitUI();

            this.Text = formTitle;


            // optional - hide cancel button
            if (!hasCancel)
            {
                btnCancel.Visible = false;
                Size s = this.Size;
                // Example: a form 150 high with a button 33 high becomes 150 - 33 + 30 = 147.
                s.Height = s.Height - btnCancel.Size.Height + 30;
                this.Size = s;
                    
            }
            // make sure buttons don't exceed window size
            else if (btnCancel.Location.Y + btnCancel.Height + 20 > this.Size.Height)
            {
                // Example: a button at Y 100 and 33 high puts its bottom plus 20 at 153, past a
                // 150-high form, so the form grows to 100 + 33 + 40 = 173.
                this.Size = new Size(this.Size.Width, btnCancel.Location.Y + btnCancel.Height + 40);
            }

            // if "to" 100 percents is false - set marquee
            if (!to100)
            {
                // Marquee style animates all the time and ignores the reported Value.
                prCompleted.Style = ProgressBarStyle.Marquee;
                prCompleted.MarqueeAnimationSpeed = 100;
            }

            // An empty text keeps the description from the form's resources.
            if (text != "")
            {
                this.lblHeaderDesc.Text = text;

            }

            // The label is capped at 337 px wide, so longer text can only make it taller. Each
            // pixel over 15 moves the bar and button down and enlarges the pane and form by the
            // same amount; for example, a 45 px label gives delta 30.
            int delta = Math.Max(0, this.lblHeaderDesc.Size.Height - 15);

            innerPane1.Size = new Size(innerPane1.Size.Width, innerPane1.Size.Height + delta);
            prCompleted.Location = new Point(prCompleted.Location.X, prCompleted.Location.Y + delta);
            btnCancel.Location = new Point(btnCancel.Location.X, btnCancel.Location.Y + delta);
            this.Size = new Size(this.Size.Width, this.Size.Height + delta);

            // Must be stored before InitializeBackgroundWorker, because once the worker starts,
            // DoWork reads these fields.
            exeFunc = funcToRun;
            passToFunc = inpParams;

            InitializeBackgroundWorker();
           

        }



        public void InitUI()
        {
        }

        public void LoadResources()
        {
        }

        public void SetPrevileges()
        {
        }

        public void FetchData()
        {
        }

        public void Help()
        {
        }

        public String HelpPath
        {
            set
            {
                this.m_helppath = value;
            }
            get
            {
                return this.m_helppath;
            }
        }

        public String UIObjectName
        {
            set
            {
                this.m_uiObjectName = value;
            }
            get
            {
                return this.m_uiObjectName;
            }
        }

        private void ProgressWindow_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview lets the form get Alt+F4 before its controls do, and this form-level
            // KeyDown marks it handled.
            if (e.Alt && e.KeyCode == Keys.F4)
            {
                e.Handled = true;
            }

        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {

            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgressWindow));
            this.prCompleted = new System.Windows.Forms.ProgressBar();
            this.lblOptional = new ELREVAN_Lable(this.components);
            this.lblHeaderDesc = new ELREVAN_Lable(this.components);
            this.innerPane1 = new InnerPane();
            
            this.btnCancel = new ELREVAN_OuterButton(this.components);

            this.SuspendLayout();
          
            // 
            // prCompleted
            // 
           resources.ApplyResources(this.prCompleted, "prCompleted");
            this.prCompleted.Name = "prCompleted";
            // 
            // lblOptional
            // 
            resources.ApplyResources(this.lblOptional, "lblOptional");
            this.lblOptional.BackColor = System.Drawing.Color.White;
            this.lblOptional.Name = "lblOptional";
            // 
            // lblHeaderDesc
            // 
               resources.ApplyResources(this.lblHeaderDesc, "lblHeaderDesc");
            this.lblHeaderDesc.BackColor = System.Drawing.Color.White;
            this.lblHeaderDesc.MaximumSize = new Size(337, 0);
            this.lblHeaderDesc.Name = "lblHeaderDesc";
             
            // innerPane1
            // 
            this.innerPane1.BackColor = System.Drawing.Color.Transparent;
            this.innerPane1.BorderColor = System.Drawing.Color.FromArgb(164, 192, 223);
            this.innerPane1.FillColor = System.Drawing.Color.FromArgb(250, 249, 249);
            resources.ApplyResources(this.innerPane1, "innerPane1");
          
            this.innerPane1.Name = "innerPane1";
            this.innerPane1.RoundCorners = 5;

            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;

            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(0, 59, 108);
            this.btnCancel.Name = "btnCancel";

            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // ProgressWindow
            // 
        
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::TALSADEX.Properties.Resources.background;
            this.ControlBox = false;
            this.Controls.Add(this.lblOptional);
            this.Controls.Add(this.prCompleted);
            this.Controls.Add(this.lblHeaderDesc);
            this.Controls.Add(this.innerPane1);
            this.Controls.Add(this.btnCancel);
            this.DoubleBuffered = true;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProgressWindow";
            this.ShowInTaskbar = false;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ProgressWindow_KeyDown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

    }


    /// <summary>
    /// Payload passed as the userState of ReportProgress. A non-empty UserState replaces the
    /// optional label text, and the progress handler calls FuncToRun, when set, with Params on the
    /// form's thread.
    /// </summary>
    public class BackgroundInvocation
    {
        private Delegate m_FuncToRun;
        private object[] m_Params;
        /// <summary>
        /// Empty by default, which the progress handler reads as leaving the label unchanged; the
        /// constructor overwrites it with the given state.
        /// </summary>
        private String m_UserState = String.Empty;

        public BackgroundInvocation(String state, Delegate funcToRun, object[] inParams)
        {
            m_UserState = state;
            m_FuncToRun = funcToRun;
            m_Params = inParams;
        }

        public String UserState
        {
            get { return m_UserState; }
            set { m_UserState = value; }
        }

        public Delegate FuncToRun
        {
            get { return m_FuncToRun; }
            set { m_FuncToRun = value; }
        }

        public object[] Params
        {
            get { return m_Params; }
            set { m_Params = value; }
        }
    }
}
