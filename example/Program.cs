using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using TALSADEX;

namespace Example
{
	/// <summary>
	/// A small program that uses the library as any caller would: a themed window with a few
	/// controls, a question dialog and a progress dialog.
	/// </summary>
	public static class Program
	{
		[STAThread]
		public static void Main()
		{
			ThemeManager.Initialize();
			MessageManager.InitMessageManager(null, false, "Yes", "No", "Cancel", "OK", true, "Close");

			var form = new ELREVAN_Form { Text = "TALSADEX example", ClientSize = new Size(360, 200) };
			var label = new ELREVAN_Label { Text = "No answer yet", Location = new Point(20, 50) };
			var combo = new ELREVAN_ComboBox { Location = new Point(20, 80) };
			combo.Items.AddRange(new object[] { "Light", "Dark", "High contrast" });
			combo.SelectedIndex = 0;
			var ask = new ELREVAN_OuterButton { Text = "Ask", Location = new Point(20, 130), Size = new Size(100, 30) };
			var work = new ELREVAN_Button("Arial") { Text = "Run work", Location = new Point(140, 130) };

			ask.Click += (s, e) =>
				label.Text = "Answer: " + MessageManager.ShowQuestionMessage("Do you like this theme?", "Question", form);
			work.Click += (s, e) =>
			{
				Func<BackgroundWorker, DoWorkEventArgs, object[], object[]> count = (worker, args, inputs) =>
				{
					int steps = (int)inputs[0];
					for (int i = 1; i <= steps; i++)
					{
						Thread.Sleep(200);
						worker.ReportProgress(i * 100 / steps, new BackgroundInvocation("Step " + i + " of " + steps, null, null));
					}
					return new object[] { steps };
				};
				using (var progress = new ProgressWindow(count, new object[] { 10 }, "Working", "Counting to ten.", true, true))
				{
					if (progress.ShowDialog() == DialogResult.OK)
					{
						MessageManager.ShowMessage("Done after " + progress.m_return_obj[0] + " steps.", "Result", form);
					}
				}
			};

			form.Controls.AddRange(new Control[] { label, combo, ask, work });
			Application.Run(form);
		}
	}
}
