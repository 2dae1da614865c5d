/*
 * Shows an opened reader's device number and record count, read once in the constructor. lblInfo
 * is protected so FormPT281 can append its task line.
 */
using DeviceSDK;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DataCollection
{
	/// <summary>
	/// The Commands dialog of an opened PT180 reader.
	/// </summary>
	public class FormPT180 : Form
	{
		protected Label lblInfo;

		private Button btnClose;

		public FormPT180(PTDevice device)
		{
			this.InitializeComponent();
			this.lblInfo.Text = string.Format("Device No.: {0}\r\n{1}: {2}", device.GetDeviceNo(), ResourceString.Count, device.GetRecordCount());
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			base.Close();
		}

		private void InitializeComponent()
		{
			this.lblInfo = new Label();
			this.btnClose = new Button();
			base.SuspendLayout();
			this.lblInfo.Location = new Point(12, 12);
			this.lblInfo.Name = "lblInfo";
			this.lblInfo.Size = new Size(260, 60);
			this.btnClose.Location = new Point(197, 80);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new Size(75, 23);
			this.btnClose.Text = "Close";
			this.btnClose.Click += new EventHandler(this.btnClose_Click);
			base.CancelButton = this.btnClose;
			base.ClientSize = new Size(284, 115);
			base.Controls.Add(this.lblInfo);
			base.Controls.Add(this.btnClose);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "FormPT180";
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "PT180";
			base.ResumeLayout(false);
		}
	}
}
