/*
 * A fixed About dialog showing the assembly's product name and version, closed by OK.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DataCollection
{
	public class FormAbout : Form
	{
		private Label lblProduct;

		private Button btnOK;

		public FormAbout()
		{
			this.InitializeComponent();
			this.lblProduct.Text = Application.ProductName + " " + Application.ProductVersion;
		}

		private void InitializeComponent()
		{
			this.lblProduct = new Label();
			this.btnOK = new Button();
			base.SuspendLayout();
			this.lblProduct.Location = new Point(12, 12);
			this.lblProduct.Name = "lblProduct";
			this.lblProduct.Size = new Size(260, 40);
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Location = new Point(197, 60);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new Size(75, 23);
			this.btnOK.Text = "OK";
			base.AcceptButton = this.btnOK;
			base.ClientSize = new Size(284, 95);
			base.Controls.Add(this.lblProduct);
			base.Controls.Add(this.btnOK);
			base.FormBorderStyle = FormBorderStyle.FixedDialog;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "FormAbout";
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = "About";
			base.ResumeLayout(false);
		}
	}
}
