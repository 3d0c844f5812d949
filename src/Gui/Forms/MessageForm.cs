/*
 * Shows a modal message dialog with an optional icon, a localized message and caption, and one of
 * four button sets, and returns the clicked button as the DialogResult. Each constructor builds
 * the controls with InitializeComponent and picks an owner, either the passed form or the static
 * one set through SetAppOwnerForm. It then hands all text and choices to MessageFormInit, which
 * sets the icon, hides the unused buttons and centres the rest on the form's midline. While open,
 * the dialog puts its own large icon on the top-level owner window and puts the old one back when
 * it closes. A details link is shown only when ShowLogFile is set before MessageFormInit runs, and
 * it hands the log file path to Process.Start.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using TALSADEX;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace Gui.Forms
{
    public class MessageForm : Form
    {
        /// <summary>
        /// Selects the icon in MessageFormInit; WARNING has no case there, so it keeps the alert
        /// image set in InitializeComponent.
        /// </summary>
        public enum MessageType
        {
            GENERAL = 0,
            INFO = 1,
            WARNING = 2,
            ERROR = 3,
            QUESTION = 4
        }

        /// <summary>
        /// Selects which buttons MessageFormInit shows; a value outside these four reaches the
        /// default case, which neither hides nor moves any button.
        /// </summary>
        public enum MessageFormType
        {
            OK = 0,
            OKCancel = 1,
            YesNoCancel = 3,
            YesNo = 4,
        }

        /// <summary>
        /// Used with WM_SETICON to swap the owner's large icon; the return value is the icon handle
        /// that was set before.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        static extern IntPtr SendMessage(IntPtr hwnd, int message, int wParam, IntPtr lParam);

        /// <summary>
        /// Called with GW_OWNER to step from a window to its owner; returns zero when there is
        /// none.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetWindow", ExactSpelling = true)]
        private static extern IntPtr GetWindow(IntPtr hwnd, int cmd);

        bool _ShowLogFile;
        string _LogFileLocation;

        /// <summary>
        /// Win32 values: the set-icon message, the owner query for GetWindow, and the small and
        /// large icon slots passed as WM_SETICON's wParam.
        /// </summary>
        const int WM_SETICON = 0x0080;
        const int GW_OWNER = 4;
        const int ICON_SMALL = 0;
        const int ICON_BIG = 1;

        /// <summary>
        /// Fallback owner shared by every instance, used when a constructor receives a null owner.
        /// </summary>
        private static Form st_OwnerForm;

        private IContainer components;
        /// <summary>
        /// Icon handle the top-level owner had before OnLoad replaced it; stays zero if OnLoad
        /// never ran.
        /// </summary>
        private IntPtr previousOwnerIcon;
        private ELREVAN_OuterButton btnYes;
        private ELREVAN_OuterButton btnOk;
        private ELREVAN_OuterButton btnCancel;
        private ELREVAN_OuterButton btnNo;
        private Panel pnlBackground;
        private TableLayoutPanel tblMessageBox;
        private Panel pnlButtons;
        private InnerPane innerPaneMessage;
        private TableLayoutPanel tblMessage;
        private PictureBox pctbxIcon;
        private ELREVAN_Lable lblErrorMsg;
        private LinkLabel LinkShowDetails;

        /// <summary>
        /// Read only by MessageFormInit, so it must be set before that call to affect the details
        /// link; the optional-argument constructor never sets it, which leaves the link hidden.
        /// </summary>
        public bool ShowLogFile
        {
            get { return _ShowLogFile; }
            set { _ShowLogFile = value; }
        }

        public string LogFileLocation
        {
            get { return _LogFileLocation; }
            set { _LogFileLocation = value; }
        }

        /// <summary>
        /// Applies only to dialogs constructed afterwards, since each constructor reads the field
        /// once.
        /// </summary>
        public static void SetAppOwnerForm(Form ownerForm)
        {
            st_OwnerForm = ownerForm;
        }

        public MessageForm(String message, String caption, MessageType msgtype,
            MessageFormType buttons, bool alignRightToLeft, string localYes, string localNo, string localCancel, string localOK,
            bool handCursorOnButtons, bool showLogFile, string logFileLocation, string localClose, Form owner)
        {
            InitializeComponent();
            // Unlike the other constructor, this assigns the owner even when it is hidden, and
            // assigns null when no fallback was set.
            Owner = (owner != null) ? owner : st_OwnerForm;
            // Both values must be stored before MessageFormInit, which reads ShowLogFile to show
            // or hide the details link.
            ShowLogFile = showLogFile;
            LogFileLocation = logFileLocation;
            MessageFormInit(message, caption, msgtype, buttons, alignRightToLeft, localYes, localNo, localCancel, localOK, handCursorOnButtons, localClose);
        }

        public MessageForm(String message, String caption, MessageType msgtype,
            MessageFormType buttons, bool alignRightToLeft, string localYes = "Yes",
            string localNo = "No", string localCancel = "Cancel", string localOK = "OK", bool handCursorOnButtons = false, string localClose = "Close", Form owner = null)
        {
            InitializeComponent();

            Form topOwner = (owner != null) ? owner : st_OwnerForm;

            // A hidden owner is skipped, so in that case the dialog has no owner at all.
            if (topOwner != null && topOwner.Visible)
            {
                Owner = topOwner;
            }

            MessageFormInit(message, caption, msgtype, buttons, alignRightToLeft, localYes, localNo, localCancel, localOK, handCursorOnButtons, localClose);
        }

        private void MessageFormInit(string message, 
                                        string caption, 
                                        MessageType msgtype, 
                                        MessageFormType buttons, 
                                        bool RTL, 
                                        string localYes, 
                                        string localNo, 
                                        string localCancel, 
                                        string localOK, 
                                        bool handCursorOnButtons, 
                                        string localClose)
        {

            // RightToLeftLayout mirrors the form only together with RightToLeft.Yes, so both are
            // set from the same flag.
            this.RightToLeft = (RTL) ? RightToLeft.Yes : RightToLeft.No;
            this.RightToLeftLayout = RTL;

            lblErrorMsg.Text = message;
            this.Text = caption;

            // All four captions are set first so that the ERROR case below can overwrite the OK
            // caption with localClose.
            btnOk.Text = localOK;
            btnCancel.Text = localCancel;
            btnYes.Text = localYes;
            btnNo.Text = localNo;

            switch (msgtype)
            {
                case MessageType.INFO:
                    pctbxIcon.Image = TALSADEX.Properties.Resources.scs_32px_info;
                    break;

                case MessageType.ERROR:
                    pctbxIcon.Image = TALSADEX.Properties.Resources.scs_32px_error;
                    btnOk.Text = localClose;
                    break;

                case MessageType.QUESTION:
                    pctbxIcon.Image = TALSADEX.Properties.Resources.scs_welcome32_help;
                    break;

                // With no icon, the label moves to the icon's X so the text starts where the icon
                // would have been.
                case MessageType.GENERAL:
                    pctbxIcon.Visible = false;
                    lblErrorMsg.Location = new Point(pctbxIcon.Location.X, lblErrorMsg.Location.Y);
                    break;

                default:
                    break;
            }

            pctbxIcon.Size = pctbxIcon.Size;
            // Pins every button to the top of the button panel; the layout cases below reuse
            // btnOk's Y, now 1, for each button they move.
            btnCancel.Location = new Point(btnCancel.Location.X, 1);
            btnYes.Location = new Point(btnYes.Location.X, 1);
            btnNo.Location = new Point(btnNo.Location.X, 1);
            btnOk.Location = new Point(btnOk.Location.X, 1);

            // Height floor is the message pane height plus its padding and margins, the button
            // panel height, the table's top and bottom margins once per row, plus 6 pixels; the
            // width stays at the current form width.
            this.MinimumSize = new Size(this.Width, innerPaneMessage.Height + innerPaneMessage.Padding.Bottom +
                                        innerPaneMessage.Padding.Top + innerPaneMessage.Margin.Top + innerPaneMessage.Margin.Bottom +
                                        pnlButtons.Height + tblMessageBox.Margin.Bottom * tblMessageBox.RowCount + tblMessageBox.Margin.Top * tblMessageBox.RowCount + 1 + 5);

            // Buttons are placed around the form's horizontal centre with a gap of one tenth of a
            // button width; btnYes's width is used for every button, so all four are laid out as
            // if they were that wide.
            int center = this.Size.Width / 2;
            int buttonWidth = btnYes.Width;
            int btnMargin = buttonWidth / 10;

            switch (buttons)
            {
                case MessageFormType.OK:
                    btnCancel.Visible = btnYes.Visible = btnNo.Visible = false;
                    btnOk.Location = new Point(center - buttonWidth / 2, btnOk.Location.Y);
                    break;
                // With form width 400 and buttons 80 wide, center is 200 and the margin is 8, so
                // the left button sits at 200-80-4 = 116 and ends at 196, and the right one sits
                // at 204, leaving an 8-pixel gap; RTL only swaps which button goes left.
                case MessageFormType.OKCancel:
                    btnYes.Visible = btnNo.Visible = false;
                    if (!RTL)
                    {
                        btnOk.Location = new Point(center - buttonWidth - btnMargin / 2, btnOk.Location.Y);
                        btnCancel.Location = new Point(center + btnMargin / 2, btnOk.Location.Y);
                    }
                    else
                    {
                        btnCancel.Location = new Point(center - buttonWidth - btnMargin / 2, btnOk.Location.Y);
                        btnOk.Location = new Point(center + btnMargin / 2, btnOk.Location.Y);
                    }
                    break;
                case MessageFormType.YesNo:
                    btnCancel.Visible = btnOk.Visible = false;
                    if (!RTL)
                    {
                        btnYes.Location = new Point(center - buttonWidth - btnMargin / 2, btnOk.Location.Y);
                        btnNo.Location = new Point(center + btnMargin / 2, btnOk.Location.Y);
                    }
                    else
                    {
                        btnNo.Location = new Point(center - buttonWidth - btnMargin / 2, btnOk.Location.Y);
                        btnYes.Location = new Point(center + btnMargin / 2, btnOk.Location.Y);
                    }
                    break;
                // No is centred: with width 400 and buttons 80 wide it sits at 160, Yes (LTR) at
                // 200-120-4 = 76 ending at 156, and Cancel at 200+40+4 = 244, so each gap is 4
                // pixels; RTL swaps Yes and Cancel.
                case MessageFormType.YesNoCancel:
                    btnOk.Visible = false;
                    btnNo.Location = new Point(center - buttonWidth / 2, btnNo.Location.Y);
                    if (!RTL)
                    {
                        btnYes.Location = new Point(center - (int)(buttonWidth * 1.5) - btnMargin / 2, btnYes.Location.Y);
                        btnCancel.Location = new Point(center + (int)(buttonWidth * 0.5) + btnMargin / 2, btnCancel.Location.Y);
                    }
                    else
                    {
                        btnCancel.Location = new Point(center - (int)(buttonWidth * 1.5) - btnMargin / 2, btnYes.Location.Y);
                        btnYes.Location = new Point(center + (int)(buttonWidth * 0.5) + btnMargin / 2, btnCancel.Location.Y);
                    }
                    break;
                default:
                    break;
            }

            if (handCursorOnButtons)
            {
                btnYes.Cursor = System.Windows.Forms.Cursors.Hand;
                btnNo.Cursor = System.Windows.Forms.Cursors.Hand;
                btnCancel.Cursor = System.Windows.Forms.Cursors.Hand;
                btnOk.Cursor = System.Windows.Forms.Cursors.Hand;
            }
            else
            {
                btnYes.Cursor = System.Windows.Forms.Cursors.Default;
                btnNo.Cursor = System.Windows.Forms.Cursors.Default;
                btnCancel.Cursor = System.Windows.Forms.Cursors.Default;
                btnOk.Cursor = System.Windows.Forms.Cursors.Default;
            }

            if (this.ShowLogFile == true)
            {
                LinkShowDetails.Visible = true;
            }
            else
            {
                LinkShowDetails.Visible = false;
            }
        }

        /// <summary>
        /// Each button handler sets the result that ShowDialog returns and closes the form, which
        /// leads to OnClosed restoring the owner's icon.
        /// </summary>
        private void btnYes_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Yes;
            this.Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void btnNo_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
            this.Close();
        }

        /// <summary>
        /// MessageBoxIcon.Error and Hand share Stop's value and so map to ERROR, and Exclamation
        /// shares Warning's; any other icon, including None and Information, gives INFO, so GENERAL
        /// is never returned.
        /// </summary>
        public static MessageType GetType(MessageBoxIcon icon)
        {
            if (icon == MessageBoxIcon.Question)
                return MessageType.QUESTION;
            else if (icon == MessageBoxIcon.Warning)
                return MessageType.WARNING;
            else if (icon == MessageBoxIcon.Stop)
                return MessageType.ERROR;
            else
                return MessageType.INFO;
        }

        /// <summary>
        /// AbortRetryIgnore, RetryCancel and any other value map to YesNoCancel.
        /// </summary>
        public static MessageFormType GetButtons(MessageBoxButtons buttons)
        {
            if (buttons == MessageBoxButtons.OK)
                return MessageFormType.OK;
            else if (buttons == MessageBoxButtons.OKCancel)
                return MessageFormType.OKCancel;
            else if (buttons == MessageBoxButtons.YesNo)
                return MessageFormType.YesNo;
            else
                return MessageFormType.YesNoCancel;
        }

        /// <summary>
        /// Follows the owner chain until GetWindow returns zero and returns the last non-zero
        /// handle, so a window with no owner yields its own handle; reading Handle creates the
        /// window handle if it does not exist yet.
        /// </summary>
        private IntPtr GetTopLevelOwner(Control c)
        {
            IntPtr hwnd = c.Handle;
            IntPtr parent = c.Handle;
            while (parent != IntPtr.Zero)
            {
                parent = MessageForm.GetWindow(parent, GW_OWNER);
                if (parent != IntPtr.Zero)
                {
                    hwnd = parent;
                }
            }
            return hwnd;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Sets the large icon on the top-level owner while the dialog is shown, keeping the
            // one it replaces for OnClosed to put back.
            previousOwnerIcon = MessageForm.SendMessage(GetTopLevelOwner(this), WM_SETICON, ICON_BIG, Icon.Handle);
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            // Passes back the handle saved in OnLoad, restoring the owner's large icon once the
            // dialog has closed.
            MessageForm.SendMessage(GetTopLevelOwner(this), WM_SETICON, ICON_BIG, previousOwnerIcon);
        }


        /// <summary>
        /// A path that is not found as given and does not already contain the current directory
        /// gets that directory and a backslash prefixed, so logs\run.txt becomes the current
        /// directory followed by \logs\run.txt. The property keeps the new value, so a second click
        /// does not prefix it again. Any exception is caught, including the one a null path raises
        /// at Contains, and nothing is shown.
        /// </summary>
        private void LinkShowDetails_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if (!System.IO.File.Exists(LogFileLocation) && !LogFileLocation.Contains(System.Environment.CurrentDirectory))
                {
                    LogFileLocation = System.Environment.CurrentDirectory + "\\" + LogFileLocation;
                }
                System.Diagnostics.Process.Start(LogFileLocation);

            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Hides Form.ShowDialog rather than overriding it, so TopMost is set only when the call is
        /// made through a MessageForm-typed reference.
        /// </summary>
        public new DialogResult ShowDialog()
        {
            TopMost = true;
            return base.ShowDialog();
        }

        /// <summary>
        /// Disposes the container that owns the custom buttons and label created in
        /// InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and nests the controls, applies sizes, positions and texts from the form's
        /// resources, and wires the four button Click handlers and the link handler;
        /// MessageFormInit needs these controls to exist, so it runs only after this.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageForm));
            this.btnYes = new TALSADEX.ELREVAN_OuterButton(this.components);
            this.btnOk = new TALSADEX.ELREVAN_OuterButton(this.components);
            this.btnCancel = new TALSADEX.ELREVAN_OuterButton(this.components);
            this.btnNo = new TALSADEX.ELREVAN_OuterButton(this.components);
            this.pnlBackground = new System.Windows.Forms.Panel();
            this.tblMessageBox = new System.Windows.Forms.TableLayoutPanel();
            this.innerPaneMessage = new TALSADEX.InnerPane();
            this.tblMessage = new System.Windows.Forms.TableLayoutPanel();
            this.pctbxIcon = new System.Windows.Forms.PictureBox();
            this.lblErrorMsg = new TALSADEX.ELREVAN_Lable(this.components);
            this.pnlButtons = new System.Windows.Forms.Panel();
            this.LinkShowDetails = new System.Windows.Forms.LinkLabel();
            this.pnlBackground.SuspendLayout();
            this.tblMessageBox.SuspendLayout();
            this.innerPaneMessage.SuspendLayout();
            this.tblMessage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbxIcon)).BeginInit();
            this.pnlButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnYes
            // 
            this.btnYes.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnYes, "btnYes");
            this.btnYes.FlatAppearance.BorderSize = 0;
            this.btnYes.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnYes.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnYes.ForeColor = System.Drawing.Color.FromArgb(0, 59, 108);
            this.btnYes.Name = "btnYes";
            this.btnYes.UseVisualStyleBackColor = true;
            this.btnYes.Click += new System.EventHandler(this.btnYes_Click);
            // 
            // btnOk
            // 
            this.btnOk.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnOk, "btnOk");
            this.btnOk.FlatAppearance.BorderSize = 0;
            this.btnOk.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnOk.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnOk.ForeColor = System.Drawing.Color.FromArgb(0, 59, 108);
            this.btnOk.Name = "btnOk";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.FlatAppearance.BorderSize = 0;
            this.btnCancel.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(0, 59, 108);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnNo
            // 
            this.btnNo.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.btnNo, "btnNo");
            this.btnNo.FlatAppearance.BorderSize = 0;
            this.btnNo.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.btnNo.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.btnNo.ForeColor = System.Drawing.Color.FromArgb(0, 59, 108);
            this.btnNo.Name = "btnNo";
            this.btnNo.UseVisualStyleBackColor = true;
            this.btnNo.Click += new System.EventHandler(this.btnNo_Click);
            // 
            // pnlBackground
            // 
            resources.ApplyResources(this.pnlBackground, "pnlBackground");
            this.pnlBackground.BackColor = System.Drawing.Color.FromArgb(102, 151, 188);
            this.pnlBackground.BackgroundImage = TALSADEX.Properties.Resources.background;
            this.pnlBackground.Controls.Add(this.tblMessageBox);
            this.pnlBackground.ForeColor = System.Drawing.Color.FromArgb(1, 0, 0);
            this.pnlBackground.Name = "pnlBackground";
            // 
            // tblMessageBox
            // 
            resources.ApplyResources(this.tblMessageBox, "tblMessageBox");
            this.tblMessageBox.BackColor = System.Drawing.Color.Transparent;
            this.tblMessageBox.Controls.Add(this.innerPaneMessage, 0, 0);
            this.tblMessageBox.Controls.Add(this.pnlButtons, 0, 1);
            this.tblMessageBox.Name = "tblMessageBox";
            // 
            // innerPaneMessage
            // 
            resources.ApplyResources(this.innerPaneMessage, "innerPaneMessage");
            this.innerPaneMessage.BackColor = System.Drawing.Color.Transparent;
            this.innerPaneMessage.BorderColor = System.Drawing.Color.FromArgb(164, 192, 223);
            this.innerPaneMessage.Controls.Add(this.tblMessage);
            this.innerPaneMessage.FillColor = System.Drawing.Color.FromArgb(250, 249, 249);
            this.innerPaneMessage.Name = "innerPaneMessage";
            this.innerPaneMessage.RoundCorners = 5;
            // 
            // tblMessage
            // 
            resources.ApplyResources(this.tblMessage, "tblMessage");
            this.tblMessage.BackColor = System.Drawing.Color.Transparent;
            this.tblMessage.Controls.Add(this.pctbxIcon, 0, 0);
            this.tblMessage.Controls.Add(this.lblErrorMsg, 1, 0);
            this.tblMessage.ForeColor = System.Drawing.Color.FromArgb(1, 0, 0);
            this.tblMessage.Name = "tblMessage";
            // 
            // pctbxIcon
            // 
            this.pctbxIcon.BackColor = System.Drawing.Color.FromArgb(250, 249, 249);
            resources.ApplyResources(this.pctbxIcon, "pctbxIcon");
            this.pctbxIcon.Image = TALSADEX.Properties.Resources.scs_32px_alert;
            this.pctbxIcon.Name = "pctbxIcon";
            this.pctbxIcon.TabStop = false;
            // 
            // lblErrorMsg
            // 
            resources.ApplyResources(this.lblErrorMsg, "lblErrorMsg");
            this.lblErrorMsg.BackColor = System.Drawing.Color.FromArgb(250, 249, 249);
            this.lblErrorMsg.Name = "lblErrorMsg";
            // 
            // pnlButtons
            // 
            this.pnlButtons.Controls.Add(this.LinkShowDetails);
            this.pnlButtons.Controls.Add(this.btnCancel);
            this.pnlButtons.Controls.Add(this.btnYes);
            this.pnlButtons.Controls.Add(this.btnNo);
            this.pnlButtons.Controls.Add(this.btnOk);
            resources.ApplyResources(this.pnlButtons, "pnlButtons");
            this.pnlButtons.Name = "pnlButtons";
            // 
            // LinkShowDetails
            // 
            resources.ApplyResources(this.LinkShowDetails, "LinkShowDetails");
            this.LinkShowDetails.Name = "LinkShowDetails";
            this.LinkShowDetails.TabStop = true;
            this.LinkShowDetails.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkShowDetails_LinkClicked);
            // 
            // MessageForm
            // 
            this.AcceptButton = this.btnYes;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(102, 151, 188);
            this.BackgroundImage = TALSADEX.Properties.Resources.background;
            this.ControlBox = false;
            this.Controls.Add(this.pnlBackground);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MessageForm";
            this.ShowInTaskbar = false;
            this.pnlBackground.ResumeLayout(false);
            this.pnlBackground.PerformLayout();
            this.tblMessageBox.ResumeLayout(false);
            this.tblMessageBox.PerformLayout();
            this.innerPaneMessage.ResumeLayout(false);
            this.innerPaneMessage.PerformLayout();
            this.tblMessage.ResumeLayout(false);
            this.tblMessage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pctbxIcon)).EndInit();
            this.pnlButtons.ResumeLayout(false);
            this.pnlButtons.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
