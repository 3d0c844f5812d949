/*
 * Keeps process-wide dialog settings in static fields and shows modal Gui.Forms.MessageForm
 * dialogs built from them. The InitMessageManager overloads chain from most to fewest arguments:
 * each sets its own fields and passes the rest down. A shorter overload therefore leaves the
 * fields it does not take at their earlier values or at the resource defaults. Each Show method
 * returns at once on null text, turns a null caption into an empty one, and builds a form of the
 * matching message type and buttons. It then shows that form with ShowDialog and disposes it when
 * the using block ends.
 */
#region

using System;
using System.Drawing;
using System.Windows.Forms;
using Gui.Forms;

#endregion

namespace TALSADEX
{
    public class MessageManager
    {
        /// <summary>
        /// Null until an InitMessageManager overload runs; each dialog's Icon is set to it as it
        /// stands.
        /// </summary>
        private static Icon icon;

        private static bool handOnButtons = false;
        /// <summary>
        /// The button captions start as the application's resource strings and change only through
        /// the overloads that take caption arguments.
        /// </summary>
        private static String localYES = TALSADEX.Properties.Resources.YES;
        private static String localNO = TALSADEX.Properties.Resources.NO;
        private static String localCANCEL = TALSADEX.Properties.Resources.CANCEL;
        private static String localOK = TALSADEX.Properties.Resources.OK;

        /// <summary>
        /// Defaults to false; each dialog gets the value current at the moment it is built.
        /// </summary>
        private static Boolean RTL;
        private static String localClose = TALSADEX.Properties.Resources.CLOSE;

        /// <summary>
        /// Sets only the close caption, then passes everything else down the chain.
        /// </summary>
        public static void InitMessageManager(Icon ApplicationIcon, Boolean RightToLeft, String strYes, String strNo, String strCancel, String strOK, Boolean handCursorOnButtons, String strClose)
        {
            localClose = strClose;
            InitMessageManager(ApplicationIcon, RightToLeft, strYes, strNo, strCancel, strOK, handCursorOnButtons);
        }
        public static void InitMessageManager(Icon ApplicationIcon, Boolean RightToLeft, String strYes, String strNo, String strCancel, String strOK, Boolean handCursorOnButtons)
        {
            localYES = strYes;
            localNO = strNo;
            localCANCEL = strCancel;
            localOK = strOK;
            handOnButtons = handCursorOnButtons;
            InitMessageManager(ApplicationIcon, RightToLeft);
        }

        /// <summary>
        /// Leaves the captions and the hand-cursor flag alone, so calling it after a longer
        /// overload keeps those values.
        /// </summary>
        public static void InitMessageManager(Icon ApplicationIcon, Boolean RightToLeft)
        {
            icon = ApplicationIcon;
            RTL = RightToLeft;

        }

        public static void InitMessageManager(Icon ApplicationIcon)
        {
            InitMessageManager(ApplicationIcon, false);
        }



        public static DialogResult ShowMessage(String text, String caption, Form parent)
        {
            // A null message returns Cancel at once, without building a form.
            if (text == null) { return DialogResult.Cancel; }
            if (caption == null) { caption = ""; }

            

            using (var mf = new Gui.Forms.MessageForm(text, caption, Gui.Forms.MessageForm.MessageType.INFO, Gui.Forms.MessageForm.MessageFormType.OK, RTL, localYES
                , localNO, localCANCEL, localOK, handOnButtons, localClose, parent))
            {

                mf.Icon = icon;
                return mf.ShowDialog();
            }
        }

        public static DialogResult ShowWarningMessage(String text, String caption, MessageBoxButtons buttons, Form parent)
        {

            if (text == null) { return DialogResult.Cancel; }
            if (caption == null) { caption = ""; }

            

            // GetButtons maps the standard MessageBoxButtons value to the form's own button set,
            // and this is the only Show method whose caller chooses the buttons.
            using (var mf = new Gui.Forms.MessageForm(text, caption, Gui.Forms.MessageForm.MessageType.WARNING, Gui.Forms.MessageForm.GetButtons(buttons), RTL, localYES
                , localNO, localCANCEL, localOK, handOnButtons, localClose, parent))
            {
                mf.Icon = icon;
                // Only the warning dialog forces screen centring; the other Show methods keep the
                // form's own start position.
                mf.StartPosition = FormStartPosition.CenterScreen;
                return mf.ShowDialog();
            }
        }
        public static DialogResult ShowWarningMessage(String text, String caption, MessageBoxButtons buttons)
        {
            // Passes a null parent.
            return ShowWarningMessage(text, caption, buttons, null);
        }

        public static DialogResult ShowErrorMessage(String text, String caption, Form parent)
        {
            if (text == null) { return DialogResult.Cancel; }
            if (caption == null) { caption = ""; }

            

            using (var mf = new Gui.Forms.MessageForm(text, caption, Gui.Forms.MessageForm.MessageType.ERROR, Gui.Forms.MessageForm.MessageFormType.OK, RTL, localYES
                , localNO, localCANCEL, localOK, handOnButtons, localClose, parent))
            {
                mf.Icon = icon;
                return mf.ShowDialog();
            }
        }

        public static DialogResult ShowErrorMessage(String text, String caption, Boolean showLogFile, String LogFileLocation, Form parent)
        {
            if (text == null) { return DialogResult.Cancel; }
            if (caption == null) { caption = ""; }

           

            // Uses the MessageForm constructor that also takes the log-file flag and location,
            // which pass through unchecked.
            using (var mf = new Gui.Forms.MessageForm(text, caption, Gui.Forms.MessageForm.MessageType.ERROR, Gui.Forms.MessageForm.MessageFormType.OK, RTL, localYES
                                                     , localNO, localCANCEL, localOK, handOnButtons, showLogFile, LogFileLocation, localClose,parent))
            {
                mf.Icon = icon;
                return mf.ShowDialog();
            }
        }

        public static DialogResult ShowErrorMessage(String text, String caption)
        {
            // Shows the dialog with a null parent.
            return ShowErrorMessage(text, caption, null);
        }


        public static DialogResult ShowQuestionMessage(String text, String caption, Form parent)
        {
            // Unlike the other Show methods, null text gives No, to match the Yes/No buttons of a
            // question.
            if (text == null) { return DialogResult.No; }
            if (caption == null) { caption = ""; }

            

            using (var mf = new Gui.Forms.MessageForm(text, caption, Gui.Forms.MessageForm.MessageType.QUESTION, Gui.Forms.MessageForm.MessageFormType.YesNo, RTL, localYES
                                                     , localNO, localCANCEL, localOK, handOnButtons, localClose, parent))
            {
                mf.Icon = icon;
                return mf.ShowDialog();
            }


        }
    }
}
