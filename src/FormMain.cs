/*
 * Reads records from a device through the configured port, writes each one to a dated log file,
 * and groups them in _lstTask by task and device number. The Summary and Records lists are display
 * copies of _lstTask: flushRecords rebuilds both after a read, a log import, a clear or an options
 * change. Each device command opens its own PTDevice in a using block, so the port is held only
 * for that one command. The Records list can be exported to an .xls workbook.
 */
using DeviceSDK;
using DeviceSDK.Miscellaneous;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace DataCollection
{
	public partial class FormMain : Form
	{
		/// <summary>
		/// Returns the system LANGID, which the constructor passes to CultureInfo as a culture
		/// identifier when the saved language is "default".
		/// </summary>
		[DllImport("kernel32.dll", EntryPoint="GetSystemDefaultLangID")]
		private static extern ushort GetSystemDefaultLangID();

		/// <summary>
		/// Outer key comes from toTaskKey. The inner key is record.ToString(), so records with the
		/// same string appear once in a group, and the first one kept wins. Reads add to this map;
		/// btnClear empties it, and a log import replaces it.
		/// </summary>
		private Dictionary<string, Dictionary<string, PTDevice.Record>> _lstTask = new Dictionary<string, Dictionary<string, PTDevice.Record>>();

		private IContainer components;

		private StatusStrip statusMain;

		private ToolStripStatusLabel toolStripStatusDate;

		private MenuStrip menuMain;

		private ToolStripMenuItem fileToolStripMenuItem;

		private ToolStripMenuItem exitToolStripMenuItem;

		private ToolStripMenuItem deviceToolStripMenuItem;

		private ToolStripMenuItem mnuBeep;

		private ToolStripSeparator toolStripMenuItem2;

		private ToolStripMenuItem mnuReadRecords;

		private ToolStripMenuItem helpToolStripMenuItem;

		private ToolStripMenuItem aboutToolStripMenuItem;

		private ToolStripMenuItem saveToolStripMenuItem;

		private ToolStripMenuItem optionToolStripMenuItem;

		private ToolStripSeparator toolStripMenuItem3;

		private ToolStripStatusLabel toolStripStatusPort;

		private ToolStripStatusLabel toolStripStatusCount;

		private ToolStripContainer toolStripContainer;

		private ToolStripStatusLabel toolStripStatusLabel1;

		private ToolStrip toolStripMain;

		private ToolStripButton toolStripExport;

		private ToolStripButton btnRead;

		private ToolStripSeparator toolStripSeparator1;

		private TabControl tabRecords;

		private TabPage tabPageRecords;

		private ListView m_lstRecords;

		private ColumnHeader colNo;

		private ColumnHeader colTime;

		private ColumnHeader colType;

		private ColumnHeader colID;

		private TabPage tabPageSummary;

		private ListView lstSummary;

		private ColumnHeader columnTask;

		private ColumnHeader columnDevice;

		private ColumnHeader columnCount;

		private ColumnHeader colRecordDevice;

		private ColumnHeader colRecordTask;

		private ColumnHeader columnIndex;

		private ToolStripButton btnDevice;

		private ToolStripMenuItem mnuCommands;

		private ToolStripMenuItem inportLogToolStripMenuItem;

		private ColumnHeader colUID;

		private ToolStripMenuItem mnuTasks;

		private ToolStripSeparator toolStripSeparator2;

		private ToolStripMenuItem mnuFormat;

		private ToolStripButton btnClear;

		private ToolStripSeparator toolStripMenuItem1;

		private ToolStripMenuItem languageToolStripMenuItem;

		private ToolStripMenuItem simplifiedChineseToolStripMenuItem;

		private ToolStripMenuItem traditionalChineseToolStripMenuItem;

		private ToolStripMenuItem defaultToolStripMenuItem;

		/// <summary>
		/// The UI culture must be set before InitializeComponent, because ComponentResourceManager
		/// picks the localized texts and layout for the current UI culture as it applies resources.
		/// </summary>
		public FormMain()
		{
			if (AppOptions.Language == "default")
			{
				Thread.CurrentThread.CurrentUICulture = new CultureInfo(FormMain.GetSystemDefaultLangID());
			}
			else
			{
				Thread.CurrentThread.CurrentUICulture = new CultureInfo(AppOptions.Language);
			}
			this.InitializeComponent();
			// Only device type 7 enables the Tasks menu; optionToolStripMenuItem_Click repeats
			// this check after the options change.
			if (AppOptions.DeviceType != 7u)
			{
				this.mnuTasks.Enabled = false;
			}
			this.UpdateMainFormUILanguage();
		}

		private void mnuBeep_Click(object sender, EventArgs e)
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
						device.DoBeep(500, 3, 100, 100);
					}
				}
			}
			catch (DeviceException ex)
			{
				// Only DeviceException is caught here; any other exception leaves the handler.
				MessageBox.Show(ResourceString.Fail + " " + ResourceString.CheckOption + "\r\n" + ex);
			}
		}

		/// <summary>
		/// For example, task "T1" on device "D9" gives "TASK=T1,DEVICE=D9". flushRecords splits
		/// keys by this exact layout, so the two must change together.
		/// </summary>
		private string toTaskKey(string taskId, string deviceId)
		{
			return "TASK=" + taskId + ",DEVICE=" + deviceId;
		}

		/// <summary>
		/// Appends to a file named after today's date, such as "2024-01-31.log", in the current
		/// directory. The file is opened and closed on every call.
		/// </summary>
		public void saveLog(string strLog)
		{
			string path = string.Format("{0:yyyy-MM-dd}", DateTime.Today) + ".log";
			FileStream fileStream = File.Open(path, FileMode.Append);
			StreamWriter streamWriter = new StreamWriter(fileStream);
			streamWriter.WriteLine(strLog);
			streamWriter.Close();
			fileStream.Close();
		}

		private void mnuReadRecords_Click(object sender, EventArgs e)
		{
			// The maximum of 100 is only a placeholder until the record count is known; it is
			// reset to recordCount below.
			FormProcess formProcess = FormProcess.CreateDialog(0, 100, 0, ResourceString.Connecting, true);
			formProcess.Show();
			// Lets the dialog paint before the blocking device calls start.
			Application.DoEvents();
			try
			{
				// Disabling the form stops a second read from starting during DoEvents; the
				// finally block enables it again.
				this.Enabled = false;
				this.toolStripStatusCount.Text = ResourceString.Count + ":0";
				using (PTDevice device = new PTDevice(AppOptions.CommPort, AppOptions.CommParams))
				{
					if (!device.Open())
					{
						MessageBox.Show(ResourceString.OpenPortFailed);
					}
					else
					{
						string deviceNo = device.GetDeviceNo();
						int recordCount = device.GetRecordCount();
						if (recordCount <= 0)
						{
							MessageBox.Show(ResourceString.NoRecords);
						}
						else
						{
							string taskId = device.GetTaskId();
							// A header line with the device number and record count goes before
							// the record lines of this read.
							this.saveLog("DEVICE=" + deviceNo + ",COUNT=" + recordCount + ",LOGTIME=" + string.Format("{0:yyyy-MM-dd HH:mm:ss}", DateTime.Now) + ",LOG-V3");
							formProcess.Maximum = recordCount;
							formProcess.TipInfo = ResourceString.ReadingRecords;
							List<PTDevice.Record> records = new List<PTDevice.Record>();
							PTDevice.Record record;
							// Runs one pass more than recordCount. For example, with 3 records, i
							// = 0, 1 and 2 read from the device, and i = 3 builds a task record
							// from the device's current task id. That last pass files any records
							// left after the device's last task record.
							for (int i = 0; i < recordCount + 1; i++)
							{
								formProcess.Step();
								// Cancelling drops the records buffered since the last task
								// record, because they are filed only when a task record arrives.
								if (formProcess.IsCancel)
								{
									break;
								}
								if (i < recordCount)
								{
									record = device.GetRecord(i);
								}
								else
								{
									record = PTDevice.TaskRecord.BuildRecord(taskId);
								}
								this.saveLog("TYPE=" + record.RecordType + ",RAWDATA=" + Assistant.ToHexString(record.RawData, 0, record.RawData.Length) + string.Format(",TIME={0:yyyy-MM-dd HH:mm:ss}", record.RecordTime) + ",ID=" + record.GetId());
								// A task record closes a batch: the records buffered before it go
								// into the group for (task id, device number), and records already
								// in the group are kept.
								if (record is PTDevice.TaskRecord)
								{
									string id = record.GetId();
									string key = this.toTaskKey(id, deviceNo);
									Dictionary<string, PTDevice.Record> group;
									if (this._lstTask.ContainsKey(key))
									{
										group = this._lstTask[key];
									}
									else
									{
										group = new Dictionary<string, PTDevice.Record>();
										this._lstTask.Add(key, group);
									}
									foreach (PTDevice.Record current in records)
									{
										if (!group.ContainsKey(current.ToString()))
										{
											group[current.ToString()] = current;
										}
									}
									records = new List<PTDevice.Record>();
								}
								else
								{
									records.Add(record);
								}
							}
							// The empty line separates this read from the next one in the log; the
							// log import skips blank lines.
							this.saveLog("");
							this.flushRecords();
							// The device is cleared only after the records are in _lstTask and on
							// screen, and only when the read was not cancelled and the option
							// allows it.
							if (!formProcess.IsCancel && AppOptions.EnableClear)
							{
								device.ClearRecords(0x0FFFFFFF);
							}
						}
					}
				}
			}
			catch (DeviceException ex)
			{
				// The error code is cut to its low 16 bits and shown as four hex digits. For
				// example, 0x1A2B shows as "1A2B".
				MessageBox.Show(string.Format("{0}: {1:X4}", ResourceString.Error, (ushort)ex.ErrorCode), ResourceString.Error);
			}
			finally
			{
				this.Enabled = true;
				if (formProcess != null)
				{
					formProcess.Close();
				}
			}
		}

		private void exitToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Application.Exit();
		}

		private void FormMain_Load(object sender, EventArgs e)
		{
			this.toolStripStatusPort.Text = string.Format("{0},{1}", AppOptions.CommPort, AppOptions.CommParams);
			this.toolStripStatusDate.Text = string.Format("{0:yyyy-MM-dd}", DateTime.Today);
			// Makes the tab control fill the content panel; the SizeChanged handler repeats this
			// on every resize.
			this.tabRecords.Left = this.tabRecords.Top = 0;
			this.tabRecords.Width = this.toolStripContainer.ContentPanel.ClientSize.Width;
			this.tabRecords.Height = this.toolStripContainer.ContentPanel.ClientSize.Height;
		}

		private void optionToolStripMenuItem_Click(object sender, EventArgs e)
		{
			using (FormOption formOption = new FormOption())
			{
				if (formOption.ShowDialog() == DialogResult.OK)
				{
					this.flushRecords();
					this.toolStripStatusPort.Text = string.Format("{0},{1}", AppOptions.CommPort, AppOptions.CommParams);
					// The Tasks menu is turned on or off again, because the device type may have
					// changed in the options dialog.
					if (AppOptions.DeviceType != 7u)
					{
						this.mnuTasks.Enabled = false;
					}
					else
					{
						this.mnuTasks.Enabled = true;
					}
				}
			}
		}

		private void saveToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// An empty Records list is reported, and no file is written.
			if (this.m_lstRecords.Items.Count == 0)
			{
				MessageBox.Show(ResourceString.NoRecords);
				return;
			}
			using (SaveFileDialog saveFileDialog = new SaveFileDialog())
			{
				saveFileDialog.FileName = "Records";
				saveFileDialog.Filter = "Excel Files(*.xls)|*.xls";
				if (saveFileDialog.ShowDialog() == DialogResult.OK)
				{
					this.CreateXLS(saveFileDialog.FileName);
					MessageBox.Show(saveFileDialog.FileName, "Excel");
				}
			}
		}

		/// <summary>
		/// Writes the Records list to an Excel 97-2003 workbook: the column headers, then a row a
		/// record.
		/// </summary>
		private void CreateXLS(string fileName)
		{
			HSSFWorkbook workbook = new HSSFWorkbook();
			ISheet sheet = workbook.CreateSheet("Records");
			IRow row = sheet.CreateRow(0);
			// Header cells go at column.Index, the creation order. Columns the user has dragged
			// into a new order still export in that creation order.
			foreach (ColumnHeader column in this.m_lstRecords.Columns)
			{
				row.CreateCell(column.Index).SetCellValue(column.Text);
			}
			foreach (ListViewItem item in this.m_lstRecords.Items)
			{
				// The +1 leaves row 0 for the headers.
				row = sheet.CreateRow(item.Index + 1);
				for (int i = 0; i < item.SubItems.Count; i++)
				{
					// Every cell is written as a string, so the number and count columns end up as
					// text in the sheet.
					row.CreateCell(i).SetCellValue(item.SubItems[i].Text);
				}
			}
			// File.Create overwrites any existing file of that name.
			using (FileStream fileStream = File.Create(fileName))
			{
				workbook.Write(fileStream);
			}
		}

		private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			using (FormAbout formAbout = new FormAbout())
			{
				formAbout.ShowDialog();
			}
		}

		private void toolStripContainer_ContentPanel_SizeChanged(object sender, EventArgs e)
		{
			this.tabRecords.Left = this.tabRecords.Top = 0;
			this.tabRecords.Width = this.toolStripContainer.ContentPanel.ClientSize.Width;
			this.tabRecords.Height = this.toolStripContainer.ContentPanel.ClientSize.Height;
		}

		private void mnuCommands_Click(object sender, EventArgs e)
		{
			try
			{
				using (PTDevice device = new PTDevice(AppOptions.CommPort, AppOptions.CommParams))
				{
					if (!device.Open())
					{
						MessageBox.Show(ResourceString.OpenPortFailed);
					}
					else if (AppOptions.DeviceType == 7u)
					{
						using (FormPT281 formPT281 = new FormPT281(device))
						{
							formPT281.ShowDialog();
						}
					}
					else
					{
						using (FormPT180 formPT180 = new FormPT180(device))
						{
							formPT180.ShowDialog();
						}
					}
				}
			}
			catch (DeviceException ex)
			{
				MessageBox.Show(string.Format("{1}: {0:X4}", (ushort)ex.ErrorCode, ResourceString.Error));
			}
		}

		/// <summary>
		/// Types without an entry here fall back to the enum member's name.
		/// </summary>
		private string ToTypeName(PTDevice.RecordType recordType)
		{
			if (recordType == PTDevice.RecordType.BarCode)
			{
				return "FDX-M";
			}
			if (recordType == PTDevice.RecordType.ISO11784FDXB)
			{
				return "ISO11784 FDX-B";
			}
			if (recordType == PTDevice.RecordType.ISO11784HDX)
			{
				return "ISO11784 HDX";
			}
			if (recordType == PTDevice.RecordType.GC)
			{
				return "BARCODE";
			}
			if (recordType == PTDevice.RecordType.ID64)
			{
				return "ID64";
			}
			if (recordType == PTDevice.RecordType.Hitags)
			{
				return "HITAGS";
			}
			return recordType.ToString();
		}

		private void inportLogToolStripMenuItem_Click(object sender, EventArgs e)
		{
			using (OpenFileDialog openFileDialog = new OpenFileDialog())
			{
				openFileDialog.Filter = "Log File|*.log|All Files|*.*";
				openFileDialog.RestoreDirectory = true;
				openFileDialog.FilterIndex = 1;
				if (openFileDialog.ShowDialog() == DialogResult.OK)
				{
					try
					{
						this.Cursor = Cursors.AppStarting;
						// LogData gets the current _lstTask, and its TaskList replaces the field
						// after the whole file is parsed.
						LogData logData = new LogData(this._lstTask);
						// The count is reset before parsing; flushRecords writes the real total
						// afterward.
						this.toolStripStatusCount.Text = string.Format("{0}:{1}", ResourceString.Count, 0);
						using (StreamReader streamReader = new StreamReader(openFileDialog.FileName))
						{
							while (true)
							{
								string line = streamReader.ReadLine();
								if (line == null)
								{
									break;
								}
								if (line.Trim() != "")
								{
									// A line that fails to parse is skipped, and reading goes on
									// with the next line.
									try
									{
										logData.ParseLine(line);
									}
									catch
									{
									}
								}
							}
						}
						this._lstTask = logData.TaskList;
						this.flushRecords();
					}
					finally
					{
						this.Cursor = Cursors.Default;
					}
				}
			}
		}

		private void toolStripButtonTaskSet_Click(object sender, EventArgs e)
		{
			FormTaskSet formTaskSet = new FormTaskSet();
			formTaskSet.ShowDialog();
		}

		/// <summary>
		/// Wired to the Tasks menu item, which is enabled only for device type 7.
		/// </summary>
		private void taskSetToolStripMenuItem_Click(object sender, EventArgs e)
		{
			using (FormTaskSet formTaskSet = new FormTaskSet())
			{
				formTaskSet.ShowDialog();
			}
		}

		private void toolStripContainer_TopToolStripPanel_Click(object sender, EventArgs e)
		{
		}

		private void mnuFormat_Click(object sender, EventArgs e)
		{
			// Formatting goes ahead only after the user answers Yes.
			if (DialogResult.Yes != MessageBox.Show(ResourceString.AllDataLose + "!" + ResourceString.Sure + "?", "", MessageBoxButtons.YesNo))
			{
				return;
			}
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
						device.Format();
					}
				}
			}
			catch (DeviceException ex)
			{
				MessageBox.Show(string.Format("{1}: {0:X4}", (ushort)ex.ErrorCode, ResourceString.Error));
			}
		}

		private void btnClear_Click(object sender, EventArgs e)
		{
			// Empties only the in-memory groups; records on the device are not touched.
			this._lstTask.Clear();
			this.flushRecords();
		}

		/// <summary>
		/// Rebuilds the Summary list (a row a group) and the Records list (a row a record) from
		/// _lstTask, and shows the number of records in the status bar.
		/// </summary>
		private void flushRecords()
		{
			this.m_lstRecords.Items.Clear();
			this.lstSummary.Items.Clear();
			foreach (KeyValuePair<string, Dictionary<string, PTDevice.Record>> task in this._lstTask)
			{
				// The key is toTaskKey's "TASK=<id>,DEVICE=<no>".
				int deviceAt = task.Key.LastIndexOf(",DEVICE=");
				// 5 is the length of "TASK=" and 8 is the length of ",DEVICE=". For
				// "TASK=T1,DEVICE=D9", deviceAt is 7, so taskId is "T1" and deviceNo is "D9".
				// LastIndexOf splits at the last marker, so a task id that holds ",DEVICE=" still
				// parses.
				string taskId = task.Key.Substring(5, deviceAt - 5);
				string deviceNo = task.Key.Substring(deviceAt + 8);
				this.lstSummary.Items.Add(new ListViewItem(new string[]
				{
					(this.lstSummary.Items.Count + 1).ToString(),
					taskId,
					deviceNo,
					task.Value.Count.ToString()
				}));
				// Row numbers come from the running item count, so numbering goes on across groups
				// instead of starting again for each task.
				foreach (PTDevice.Record record in task.Value.Values)
				{
					this.m_lstRecords.Items.Add(new ListViewItem(new string[]
					{
						(this.m_lstRecords.Items.Count + 1).ToString(),
						taskId,
						deviceNo,
						string.Format("{0:yyyy-MM-dd HH:mm:ss}", record.RecordTime),
						this.ToTypeName(record.RecordType),
						record.GetId(),
						Assistant.ToHexString(record.RawData, 0, record.RawData.Length)
					}));
				}
			}
			this.toolStripStatusCount.Text = string.Format("{0}:{1}", ResourceString.Count, this.m_lstRecords.Items.Count);
		}

		private void UpdateMainFormUILanguage()
		{
			this.checkMenu();
		}

		/// <summary>
		/// A saved language other than these four leaves every language item unchecked.
		/// </summary>
		private void checkMenu()
		{
			this.defaultToolStripMenuItem.Checked = (AppOptions.Language == "default");
			this.traditionalChineseToolStripMenuItem.Checked = (AppOptions.Language == "zh-CHT");
			this.simplifiedChineseToolStripMenuItem.Checked = (AppOptions.Language == "zh-CHS");
			this.languageToolStripMenuItem.Checked = (AppOptions.Language == "en-US");
		}

		private void languageToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The culture is applied only in the constructor, so the choice is saved and the
			// application restarts for it to take effect; the other language handlers work the
			// same way.
			AppOptions.Language = "en-US";
			AppOptions.save();
			Application.Restart();
		}

		private void simplifiedChineseToolStripMenuItem_Click(object sender, EventArgs e)
		{
			AppOptions.Language = "zh-CHS";
			AppOptions.save();
			Application.Restart();
		}

		private void traditionalChineseToolStripMenuItem_Click(object sender, EventArgs e)
		{
			AppOptions.Language = "zh-CHT";
			AppOptions.save();
			Application.Restart();
		}

		private void defaultToolStripMenuItem_Click(object sender, EventArgs e)
		{
			AppOptions.Language = "default";
			AppOptions.save();
			Application.Restart();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Several toolbar buttons share menu handlers: Export uses Save, Read uses Read Records,
		/// and Device uses Commands, so a change to one of those handlers changes both controls.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(FormMain));
			this.toolStripContainer = new ToolStripContainer();
			this.statusMain = new StatusStrip();
			this.toolStripStatusPort = new ToolStripStatusLabel();
			this.toolStripStatusCount = new ToolStripStatusLabel();
			this.toolStripStatusLabel1 = new ToolStripStatusLabel();
			this.toolStripStatusDate = new ToolStripStatusLabel();
			this.tabRecords = new TabControl();
			this.tabPageRecords = new TabPage();
			this.m_lstRecords = new ListView();
			this.colNo = new ColumnHeader();
			this.colRecordTask = new ColumnHeader();
			this.colRecordDevice = new ColumnHeader();
			this.colTime = new ColumnHeader();
			this.colType = new ColumnHeader();
			this.colID = new ColumnHeader();
			this.colUID = new ColumnHeader();
			this.tabPageSummary = new TabPage();
			this.lstSummary = new ListView();
			this.columnIndex = new ColumnHeader();
			this.columnTask = new ColumnHeader();
			this.columnDevice = new ColumnHeader();
			this.columnCount = new ColumnHeader();
			this.menuMain = new MenuStrip();
			this.fileToolStripMenuItem = new ToolStripMenuItem();
			this.saveToolStripMenuItem = new ToolStripMenuItem();
			this.inportLogToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripSeparator2 = new ToolStripSeparator();
			this.optionToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripMenuItem3 = new ToolStripSeparator();
			this.exitToolStripMenuItem = new ToolStripMenuItem();
			this.deviceToolStripMenuItem = new ToolStripMenuItem();
			this.mnuCommands = new ToolStripMenuItem();
			this.mnuFormat = new ToolStripMenuItem();
			this.mnuBeep = new ToolStripMenuItem();
			this.mnuTasks = new ToolStripMenuItem();
			this.toolStripMenuItem2 = new ToolStripSeparator();
			this.mnuReadRecords = new ToolStripMenuItem();
			this.helpToolStripMenuItem = new ToolStripMenuItem();
			this.defaultToolStripMenuItem = new ToolStripMenuItem();
			this.languageToolStripMenuItem = new ToolStripMenuItem();
			this.simplifiedChineseToolStripMenuItem = new ToolStripMenuItem();
			this.traditionalChineseToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripMenuItem1 = new ToolStripSeparator();
			this.aboutToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripMain = new ToolStrip();
			this.toolStripExport = new ToolStripButton();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.btnRead = new ToolStripButton();
			this.btnDevice = new ToolStripButton();
			this.btnClear = new ToolStripButton();
			this.toolStripContainer.BottomToolStripPanel.SuspendLayout();
			this.toolStripContainer.ContentPanel.SuspendLayout();
			this.toolStripContainer.TopToolStripPanel.SuspendLayout();
			this.toolStripContainer.SuspendLayout();
			this.statusMain.SuspendLayout();
			this.tabRecords.SuspendLayout();
			this.tabPageRecords.SuspendLayout();
			this.tabPageSummary.SuspendLayout();
			this.menuMain.SuspendLayout();
			this.toolStripMain.SuspendLayout();
			base.SuspendLayout();
			componentResourceManager.ApplyResources(this.toolStripContainer, "toolStripContainer");
			componentResourceManager.ApplyResources(this.toolStripContainer.BottomToolStripPanel, "toolStripContainer.BottomToolStripPanel");
			this.toolStripContainer.BottomToolStripPanel.Controls.Add(this.statusMain);
			componentResourceManager.ApplyResources(this.toolStripContainer.ContentPanel, "toolStripContainer.ContentPanel");
			this.toolStripContainer.ContentPanel.Controls.Add(this.tabRecords);
			this.toolStripContainer.ContentPanel.SizeChanged += new EventHandler(this.toolStripContainer_ContentPanel_SizeChanged);
			componentResourceManager.ApplyResources(this.toolStripContainer.LeftToolStripPanel, "toolStripContainer.LeftToolStripPanel");
			this.toolStripContainer.Name = "toolStripContainer";
			componentResourceManager.ApplyResources(this.toolStripContainer.RightToolStripPanel, "toolStripContainer.RightToolStripPanel");
			componentResourceManager.ApplyResources(this.toolStripContainer.TopToolStripPanel, "toolStripContainer.TopToolStripPanel");
			this.toolStripContainer.TopToolStripPanel.Controls.Add(this.menuMain);
			this.toolStripContainer.TopToolStripPanel.Controls.Add(this.toolStripMain);
			this.toolStripContainer.TopToolStripPanel.Click += new EventHandler(this.toolStripContainer_TopToolStripPanel_Click);
			componentResourceManager.ApplyResources(this.statusMain, "statusMain");
			this.statusMain.Items.AddRange(new ToolStripItem[]
			{
				this.toolStripStatusPort,
				this.toolStripStatusCount,
				this.toolStripStatusLabel1,
				this.toolStripStatusDate
			});
			this.statusMain.Name = "statusMain";
			componentResourceManager.ApplyResources(this.toolStripStatusPort, "toolStripStatusPort");
			this.toolStripStatusPort.BorderSides = (ToolStripStatusLabelBorderSides.Left | ToolStripStatusLabelBorderSides.Top | ToolStripStatusLabelBorderSides.Right | ToolStripStatusLabelBorderSides.Bottom);
			this.toolStripStatusPort.Name = "toolStripStatusPort";
			componentResourceManager.ApplyResources(this.toolStripStatusCount, "toolStripStatusCount");
			this.toolStripStatusCount.BorderSides = (ToolStripStatusLabelBorderSides.Left | ToolStripStatusLabelBorderSides.Top | ToolStripStatusLabelBorderSides.Right | ToolStripStatusLabelBorderSides.Bottom);
			this.toolStripStatusCount.Name = "toolStripStatusCount";
			componentResourceManager.ApplyResources(this.toolStripStatusLabel1, "toolStripStatusLabel1");
			this.toolStripStatusLabel1.BorderSides = (ToolStripStatusLabelBorderSides.Left | ToolStripStatusLabelBorderSides.Top | ToolStripStatusLabelBorderSides.Right | ToolStripStatusLabelBorderSides.Bottom);
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Spring = true;
			componentResourceManager.ApplyResources(this.toolStripStatusDate, "toolStripStatusDate");
			this.toolStripStatusDate.BorderSides = (ToolStripStatusLabelBorderSides.Left | ToolStripStatusLabelBorderSides.Top | ToolStripStatusLabelBorderSides.Right | ToolStripStatusLabelBorderSides.Bottom);
			this.toolStripStatusDate.Name = "toolStripStatusDate";
			componentResourceManager.ApplyResources(this.tabRecords, "tabRecords");
			this.tabRecords.Controls.Add(this.tabPageRecords);
			this.tabRecords.Controls.Add(this.tabPageSummary);
			this.tabRecords.Name = "tabRecords";
			this.tabRecords.SelectedIndex = 0;
			componentResourceManager.ApplyResources(this.tabPageRecords, "tabPageRecords");
			this.tabPageRecords.Controls.Add(this.m_lstRecords);
			this.tabPageRecords.Name = "tabPageRecords";
			this.tabPageRecords.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(this.m_lstRecords, "m_lstRecords");
			this.m_lstRecords.AllowColumnReorder = true;
			this.m_lstRecords.Columns.AddRange(new ColumnHeader[]
			{
				this.colNo,
				this.colRecordTask,
				this.colRecordDevice,
				this.colTime,
				this.colType,
				this.colID,
				this.colUID
			});
			this.m_lstRecords.ForeColor = SystemColors.Desktop;
			this.m_lstRecords.FullRowSelect = true;
			this.m_lstRecords.HideSelection = false;
			this.m_lstRecords.MultiSelect = false;
			this.m_lstRecords.Name = "m_lstRecords";
			this.m_lstRecords.UseCompatibleStateImageBehavior = false;
			this.m_lstRecords.View = View.Details;
			componentResourceManager.ApplyResources(this.colNo, "colNo");
			componentResourceManager.ApplyResources(this.colRecordTask, "colRecordTask");
			componentResourceManager.ApplyResources(this.colRecordDevice, "colRecordDevice");
			componentResourceManager.ApplyResources(this.colTime, "colTime");
			componentResourceManager.ApplyResources(this.colType, "colType");
			componentResourceManager.ApplyResources(this.colID, "colID");
			componentResourceManager.ApplyResources(this.colUID, "colUID");
			componentResourceManager.ApplyResources(this.tabPageSummary, "tabPageSummary");
			this.tabPageSummary.Controls.Add(this.lstSummary);
			this.tabPageSummary.Name = "tabPageSummary";
			this.tabPageSummary.UseVisualStyleBackColor = true;
			componentResourceManager.ApplyResources(this.lstSummary, "lstSummary");
			this.lstSummary.AllowColumnReorder = true;
			this.lstSummary.Columns.AddRange(new ColumnHeader[]
			{
				this.columnIndex,
				this.columnTask,
				this.columnDevice,
				this.columnCount
			});
			this.lstSummary.ForeColor = SystemColors.Desktop;
			this.lstSummary.FullRowSelect = true;
			this.lstSummary.HideSelection = false;
			this.lstSummary.MultiSelect = false;
			this.lstSummary.Name = "lstSummary";
			this.lstSummary.UseCompatibleStateImageBehavior = false;
			this.lstSummary.View = View.Details;
			componentResourceManager.ApplyResources(this.columnIndex, "columnIndex");
			componentResourceManager.ApplyResources(this.columnTask, "columnTask");
			componentResourceManager.ApplyResources(this.columnDevice, "columnDevice");
			componentResourceManager.ApplyResources(this.columnCount, "columnCount");
			componentResourceManager.ApplyResources(this.menuMain, "menuMain");
			this.menuMain.Items.AddRange(new ToolStripItem[]
			{
				this.fileToolStripMenuItem,
				this.deviceToolStripMenuItem,
				this.helpToolStripMenuItem
			});
			this.menuMain.Name = "menuMain";
			componentResourceManager.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
			this.fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.saveToolStripMenuItem,
				this.inportLogToolStripMenuItem,
				this.toolStripSeparator2,
				this.optionToolStripMenuItem,
				this.toolStripMenuItem3,
				this.exitToolStripMenuItem
			});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			componentResourceManager.ApplyResources(this.saveToolStripMenuItem, "saveToolStripMenuItem");
			this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
			this.saveToolStripMenuItem.Click += new EventHandler(this.saveToolStripMenuItem_Click);
			componentResourceManager.ApplyResources(this.inportLogToolStripMenuItem, "inportLogToolStripMenuItem");
			this.inportLogToolStripMenuItem.Name = "inportLogToolStripMenuItem";
			this.inportLogToolStripMenuItem.Click += new EventHandler(this.inportLogToolStripMenuItem_Click);
			componentResourceManager.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			componentResourceManager.ApplyResources(this.optionToolStripMenuItem, "optionToolStripMenuItem");
			this.optionToolStripMenuItem.Name = "optionToolStripMenuItem";
			this.optionToolStripMenuItem.Click += new EventHandler(this.optionToolStripMenuItem_Click);
			componentResourceManager.ApplyResources(this.toolStripMenuItem3, "toolStripMenuItem3");
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			componentResourceManager.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Click += new EventHandler(this.exitToolStripMenuItem_Click);
			componentResourceManager.ApplyResources(this.deviceToolStripMenuItem, "deviceToolStripMenuItem");
			this.deviceToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.mnuCommands,
				this.mnuFormat,
				this.mnuBeep,
				this.mnuTasks,
				this.toolStripMenuItem2,
				this.mnuReadRecords
			});
			this.deviceToolStripMenuItem.Name = "deviceToolStripMenuItem";
			componentResourceManager.ApplyResources(this.mnuCommands, "mnuCommands");
			this.mnuCommands.Name = "mnuCommands";
			this.mnuCommands.Click += new EventHandler(this.mnuCommands_Click);
			componentResourceManager.ApplyResources(this.mnuFormat, "mnuFormat");
			this.mnuFormat.Name = "mnuFormat";
			this.mnuFormat.Click += new EventHandler(this.mnuFormat_Click);
			componentResourceManager.ApplyResources(this.mnuBeep, "mnuBeep");
			this.mnuBeep.Name = "mnuBeep";
			this.mnuBeep.Click += new EventHandler(this.mnuBeep_Click);
			componentResourceManager.ApplyResources(this.mnuTasks, "mnuTasks");
			this.mnuTasks.Name = "mnuTasks";
			this.mnuTasks.Click += new EventHandler(this.taskSetToolStripMenuItem_Click);
			componentResourceManager.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			componentResourceManager.ApplyResources(this.mnuReadRecords, "mnuReadRecords");
			this.mnuReadRecords.Name = "mnuReadRecords";
			this.mnuReadRecords.Click += new EventHandler(this.mnuReadRecords_Click);
			componentResourceManager.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
			this.helpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[]
			{
				this.defaultToolStripMenuItem,
				this.languageToolStripMenuItem,
				this.simplifiedChineseToolStripMenuItem,
				this.traditionalChineseToolStripMenuItem,
				this.toolStripMenuItem1,
				this.aboutToolStripMenuItem
			});
			this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			componentResourceManager.ApplyResources(this.defaultToolStripMenuItem, "defaultToolStripMenuItem");
			this.defaultToolStripMenuItem.Checked = true;
			this.defaultToolStripMenuItem.CheckState = CheckState.Checked;
			this.defaultToolStripMenuItem.Name = "defaultToolStripMenuItem";
			this.defaultToolStripMenuItem.Click += new EventHandler(this.defaultToolStripMenuItem_Click);
			componentResourceManager.ApplyResources(this.languageToolStripMenuItem, "languageToolStripMenuItem");
			this.languageToolStripMenuItem.Name = "languageToolStripMenuItem";
			this.languageToolStripMenuItem.Click += new EventHandler(this.languageToolStripMenuItem_Click);
			componentResourceManager.ApplyResources(this.simplifiedChineseToolStripMenuItem, "simplifiedChineseToolStripMenuItem");
			this.simplifiedChineseToolStripMenuItem.Name = "simplifiedChineseToolStripMenuItem";
			this.simplifiedChineseToolStripMenuItem.Click += new EventHandler(this.simplifiedChineseToolStripMenuItem_Click);
			componentResourceManager.ApplyResources(this.traditionalChineseToolStripMenuItem, "traditionalChineseToolStripMenuItem");
			this.traditionalChineseToolStripMenuItem.Name = "traditionalChineseToolStripMenuItem";
			this.traditionalChineseToolStripMenuItem.Click += new EventHandler(this.traditionalChineseToolStripMenuItem_Click);
			componentResourceManager.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			componentResourceManager.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Click += new EventHandler(this.aboutToolStripMenuItem_Click);
			componentResourceManager.ApplyResources(this.toolStripMain, "toolStripMain");
			this.toolStripMain.Items.AddRange(new ToolStripItem[]
			{
				this.toolStripExport,
				this.toolStripSeparator1,
				this.btnRead,
				this.btnDevice,
				this.btnClear
			});
			this.toolStripMain.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
			this.toolStripMain.Name = "toolStripMain";
			this.toolStripMain.ShowItemToolTips = false;
			componentResourceManager.ApplyResources(this.toolStripExport, "toolStripExport");
			this.toolStripExport.Name = "toolStripExport";
			this.toolStripExport.Click += new EventHandler(this.saveToolStripMenuItem_Click);
			componentResourceManager.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			componentResourceManager.ApplyResources(this.btnRead, "btnRead");
			this.btnRead.Name = "btnRead";
			this.btnRead.Click += new EventHandler(this.mnuReadRecords_Click);
			componentResourceManager.ApplyResources(this.btnDevice, "btnDevice");
			this.btnDevice.Name = "btnDevice";
			this.btnDevice.Click += new EventHandler(this.mnuCommands_Click);
			componentResourceManager.ApplyResources(this.btnClear, "btnClear");
			this.btnClear.Name = "btnClear";
			this.btnClear.Click += new EventHandler(this.btnClear_Click);
			componentResourceManager.ApplyResources(this, "$this");
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.toolStripContainer);
			base.MainMenuStrip = this.menuMain;
			base.Name = "FormMain";
			base.Load += new EventHandler(this.FormMain_Load);
			this.toolStripContainer.BottomToolStripPanel.ResumeLayout(false);
			this.toolStripContainer.BottomToolStripPanel.PerformLayout();
			this.toolStripContainer.ContentPanel.ResumeLayout(false);
			this.toolStripContainer.TopToolStripPanel.ResumeLayout(false);
			this.toolStripContainer.TopToolStripPanel.PerformLayout();
			this.toolStripContainer.ResumeLayout(false);
			this.toolStripContainer.PerformLayout();
			this.statusMain.ResumeLayout(false);
			this.statusMain.PerformLayout();
			this.tabRecords.ResumeLayout(false);
			this.tabPageRecords.ResumeLayout(false);
			this.tabPageSummary.ResumeLayout(false);
			this.menuMain.ResumeLayout(false);
			this.menuMain.PerformLayout();
			this.toolStripMain.ResumeLayout(false);
			this.toolStripMain.PerformLayout();
			base.ResumeLayout(false);
		}
	}
}
