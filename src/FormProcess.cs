/*
 * A caller builds it with CreateDialog, shows it, and calls Step after each unit of work, checking
 * IsCancel between units. A Cancel click only sets the flag and interrupts nothing by itself.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DataCollection
{
	/// <summary>
	/// The progress dialog of a long reader operation; Step lets it paint and take its Cancel
	/// button while the operation blocks the main window.
	/// </summary>
	public class FormProcess : Form
	{
		private Label lblTipInfo;

		private ProgressBar progressBar;

		private Button btnCancel;

		private bool _isCancel;

		public FormProcess()
		{
			this.InitializeComponent();
		}

		public static FormProcess CreateDialog(int minimum, int maximum, int value, string tipInfo, bool canCancel)
		{
			FormProcess formProcess = new FormProcess();
			formProcess.progressBar.Minimum = minimum;
			formProcess.progressBar.Maximum = maximum;
			// Value must lie within Minimum and Maximum, which are therefore set first; otherwise
			// ProgressBar throws ArgumentOutOfRangeException.
			formProcess.progressBar.Value = value;
			formProcess.TipInfo = tipInfo;
			formProcess.btnCancel.Enabled = canCancel;
			return formProcess;
		}

		public int Maximum
		{
			get { return this.progressBar.Maximum; }
			set { this.progressBar.Maximum = value; }
		}

		public string TipInfo
		{
			get { return this.lblTipInfo.Text; }
			set { this.lblTipInfo.Text = value; }
		}

		public bool IsCancel
		{
			get { return this._isCancel; }
		}

		public void Step()
		{
			this.progressBar.PerformStep();
			// Processes queued messages so the bar repaints and a Cancel click reaches
			// btnCancel_Click while the caller's loop holds the UI thread.
			Application.DoEvents();
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this._isCancel = true;
		}

		private void InitializeComponent()
		{
			this.lblTipInfo = new Label();
			this.progressBar = new ProgressBar();
			this.btnCancel = new Button();
			base.SuspendLayout();
			this.lblTipInfo.Location = new Point(12, 12);
			this.lblTipInfo.Name = "lblTipInfo";
			this.lblTipInfo.Size = new Size(360, 20);
			this.progressBar.Location = new Point(12, 38);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new Size(360, 23);
			this.progressBar.Step = 1;
			this.btnCancel.Location = new Point(297, 70);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(75, 23);
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
			base.ClientSize = new Size(384, 105);
			base.Controls.Add(this.lblTipInfo);
			base.Controls.Add(this.progressBar);
			base.Controls.Add(this.btnCancel);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.ControlBox = false;
			base.Name = "FormProcess";
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterScreen;
			base.TopMost = true;
			this.Text = "DataCollection";
			base.ResumeLayout(false);
		}
	}
}
