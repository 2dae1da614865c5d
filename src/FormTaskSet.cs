/*
 * Each action opens its own PTDevice from the AppOptions port settings and disposes it afterwards.
 * Load puts the reader's task id in the box, and Set writes the trimmed text back and closes.
 */
using DeviceSDK;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DataCollection
{
	/// <summary>
	/// Device > Tasks: shows the reader's current task id and sets a new one.
	/// </summary>
	public class FormTaskSet : Form
	{
		private Label lblTaskId;

		private TextBox txtTaskId;

		private Button btnSet;

		private Button btnCancel;

		public FormTaskSet()
		{
			this.InitializeComponent();
		}

		private void useDevice(Action<PTDevice> action)
		{
			try
			{
				using (PTDevice device = new PTDevice(AppOptions.CommPort, AppOptions.CommParams))
				{
					if (!device.Open())
					{
						MessageBox.Show(ResourceString.OpenPortFailed);
					}
					else
					{
						action(device);
					}
				}
			}
			catch (DeviceException ex)
			{
				// Shows the error text, then the code's low 16 bits as four hex digits; for
				// example, 0x0101 gives "0101". Other exception types are not caught here.
				MessageBox.Show(string.Format("{1}: {0:X4}", (ushort)ex.ErrorCode, ResourceString.Error));
			}
		}

		private void FormTaskSet_Load(object sender, EventArgs e)
		{
			this.useDevice(delegate(PTDevice device)
			{
				this.txtTaskId.Text = device.GetTaskId();
			});
		}

		private void btnSet_Click(object sender, EventArgs e)
		{
			string taskId = this.txtTaskId.Text.Trim();
			if (taskId == "")
			{
				MessageBox.Show("Enter a task id");
				return;
			}
			this.useDevice(delegate(PTDevice device)
			{
				device.SetTaskId(taskId);
				// Reached only after SetTaskId returns, so a failed open or a DeviceException
				// leaves the dialog open.
				base.Close();
			});
		}

		private void InitializeComponent()
		{
			this.lblTaskId = new Label();
			this.txtTaskId = new TextBox();
			this.btnSet = new Button();
			this.btnCancel = new Button();
			base.SuspendLayout();
			this.lblTaskId.Location = new Point(12, 15);
			this.lblTaskId.Name = "lblTaskId";
			this.lblTaskId.Size = new Size(60, 20);
			this.lblTaskId.Text = "Task id:";
			this.txtTaskId.Location = new Point(78, 12);
			this.txtTaskId.Name = "txtTaskId";
			this.txtTaskId.Size = new Size(194, 20);
			this.btnSet.Location = new Point(116, 45);
			this.btnSet.Name = "btnSet";
			this.btnSet.Size = new Size(75, 23);
			this.btnSet.Text = "Set";
			this.btnSet.Click += new EventHandler(this.btnSet_Click);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new Point(197, 45);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new Size(75, 23);
			this.btnCancel.Text = "Cancel";
			base.AcceptButton = this.btnSet;
			base.CancelButton = this.btnCancel;
			base.ClientSize = new Size(284, 80);
			base.Controls.Add(this.lblTaskId);
			base.Controls.Add(this.txtTaskId);
			base.Controls.Add(this.btnSet);
			base.Controls.Add(this.btnCancel);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "FormTaskSet";
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Tasks";
			base.Load += new EventHandler(this.FormTaskSet_Load);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
