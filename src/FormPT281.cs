using DeviceSDK;

namespace DataCollection
{
	/// <summary>
	/// The Commands dialog of an opened PT281 reader: the PT180 one with the current task id.
	/// </summary>
	public class FormPT281 : FormPT180
	{
		public FormPT281(PTDevice device) : base(device)
		{
			this.lblInfo.Text += "\r\nTask: " + device.GetTaskId();
			this.Text = "PT281";
		}
	}
}
