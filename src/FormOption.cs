/*
 * Fills its controls from AppOptions when built. OK copies them back, writes AppOptions.xml
 * through save and closes with DialogResult.OK; Cancel leaves the settings untouched.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace DataCollection
{
	/// <summary>
	/// File > Options: the reader's port and parameters, its type and clearing it after a read.
	/// </summary>
	public class FormOption : Form
	{
		private Label lblPort;

		private ComboBox cmbPort;

		private Label lblParams;

		private TextBox txtParams;

		private Label lblDeviceType;

		private ComboBox cmbDeviceType;

		private CheckBox chkClear;

		private Button btnOK;

		private Button btnCancel;

		public FormOption()
		{
			this.InitializeComponent();
			// The found ports only fill the list. The box stays editable, so a saved port that is
			// not present still shows as text.
			this.cmbPort.Items.AddRange(SerialPort.GetPortNames());
			this.cmbPort.Text = AppOptions.CommPort;
			this.txtParams.Text = AppOptions.CommParams;
			// The list holds PT180 (type 0) and PT281 (type 7), in that order.
			this.cmbDeviceType.SelectedIndex = ((AppOptions.DeviceType == 7u) ? 1 : 0);
			this.chkClear.Checked = AppOptions.EnableClear;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			AppOptions.CommPort = this.cmbPort.Text;
			AppOptions.CommParams = this.txtParams.Text;
			// Index 1 saves 7 and anything else saves 0, so a stored type such as 3 loads as PT180
			// and is saved back as 0.
			AppOptions.DeviceType = ((this.cmbDeviceType.SelectedIndex == 1) ? 7u : 0u);
			AppOptions.EnableClear = this.chkClear.Checked;
			AppOptions.save();
			base.DialogResult = DialogResult.OK;
			base.Close();
		}

		private void InitializeComponent()
		{
			this.lblPort = new Label();
			this.cmbPort = new ComboBox();
			this.lblParams = new Label();
			this.txtParams = new TextBox();
			this.lblDeviceType = new Label();
			this.cmbDeviceType = new ComboBox();
			this.chkClear = new CheckBox();
			this.btnOK = new Button();
			this.btnCancel = new Button();
			base.SuspendLayout();
			this.lblPort.Location = new Point(12, 15);
			this.lblPort.Name = "lblPort";
			this.lblPort.Size = new Size(90, 20);
			this.lblPort.Text = "Port:";
			this.cmbPort.Location = new Point(108, 12);
			this.cmbPort.Name = "cmbPort";
			this.cmbPort.Size = new Size(164, 21);
			this.lblParams.Location = new Point(12, 42);
			this.lblParams.Name = "lblParams";
			this.lblParams.Size = new Size(90, 20);
			this.lblParams.Text = "Parameters:";
			this.txtParams.Location = new Point(108, 39);
			this.txtParams.Name = "txtParams";
			this.txtParams.Size = new Size(164, 20);
			this.lblDeviceType.Location = new Point(12, 69);
			this.lblDeviceType.Name = "lblDeviceType";
			this.lblDeviceType.Size = new Size(90, 20);
			this.lblDeviceType.Text = "Device type:";
			this.cmbDeviceType.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbDeviceType.Items.AddRange(new object[]
			{
				"PT180",
				"PT281"
			});
			this.cmbDeviceType.Location = new Point(108, 66);
			this.cmbDeviceType.Name = "cmbDeviceType";
			this.cmbDeviceType.Size = new Size(164, 21);
			this.chkClear.Location = new Point(12, 95);
			this.chkClear.Name = "chkClear";
			this.chkClear.Size = new Size(260, 20);
			this.chkClear.Text = "Clear the reader after a read";
			this.btnOK.Location = new Point(116, 125);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(75, 23);
			this.btnOK.Text = "OK";
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(197, 125);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(75, 23);
			this.btnCancel.Text = "Cancel";
			base.AcceptButton = this.btnOK;
			base.CancelButton = this.btnCancel;
			base.ClientSize = new Size(284, 160);
			base.Controls.Add(this.lblPort);
			base.Controls.Add(this.cmbPort);
			base.Controls.Add(this.lblParams);
			base.Controls.Add(this.txtParams);
			base.Controls.Add(this.lblDeviceType);
			base.Controls.Add(this.cmbDeviceType);
			base.Controls.Add(this.chkClear);
			base.Controls.Add(this.btnOK);
			base.Controls.Add(this.btnCancel);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "FormOption";
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Options";
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
