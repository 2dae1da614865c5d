/*
 * Drives FormMain and the dialogs through reflection on their private members, then checks the
 * lists, status labels, daily log, xls file and reader file that result. Each test runs in its own
 * temporary current directory with AppOptions reloaded from a freshly written file. Parallel runs
 * are off because the tests change process-wide state: the current directory, AppOptions' static
 * settings, Console.Out and LANG.
 */
using DeviceSDK;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DataCollection.Tests
{
	/// <summary>
	/// Each test runs in a new current directory (where AppOptions.xml, the daily log and the reader
	/// stand-in's COM1.reader live) with a reader holding records before and after two task records.
	/// </summary>
	public class FormMainTests : IDisposable
	{
		/// <summary>
		/// Six records, two of them Task records. The FDX-B and HDX lines each carry eight bytes,
		/// so GetId formats them as country and national code.
		/// </summary>
		private const string Reader = "DEVICE=A01\nTASK=9\n" +
			"ISO11784FDXB,0000F9C000003039,2026-12-01 08:00:00\n" +
			"GC,414243,2026-12-01 08:01:00\n" +
			"Task,31,2026-12-01 08:02:00\n" +
			"ISO11784HDX,0000F9C000003040,2026-12-01 08:03:00\n" +
			"Task,32,2026-12-01 08:04:00\n" +
			"ID64,0102030405060708,2026-12-01 08:05:00\n";

		private readonly string _dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

		public FormMainTests()
		{
			Directory.CreateDirectory(this._dir);
			Environment.CurrentDirectory = this._dir;
			File.WriteAllText("COM1.reader", Reader);
			UseOptions("<Language>en-US</Language>");
		}

		/// <summary>
		/// Moves out first so the directory is not in use as the current directory while it is
		/// deleted.
		/// </summary>
		public void Dispose()
		{
			Environment.CurrentDirectory = Path.GetTempPath();
			Directory.Delete(this._dir, true);
		}

		/// <summary>
		/// Writes AppOptions.xml and has AppOptions read it anew, as at a start.
		/// </summary>
		private static void UseOptions(string settings)
		{
			// Elements left out keep Settings' initial values, because XmlSerializer builds a new
			// Settings before filling it. For example, a file with only Language gives port COM1,
			// 9600,n,8,1 and device type 7.
			File.WriteAllText("AppOptions.xml", "<?xml version=\"1.0\"?><Settings>" + settings + "</Settings>");
			// Clearing the cached object makes the next AppOptions property read the file just
			// written.
			typeof(AppOptions).GetField("_settings", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
		}

		/// <summary>
		/// GetField on the runtime type also finds protected fields of base classes, such as
		/// FormPT281's lblInfo, but not private ones.
		/// </summary>
		private static T Get<T>(object owner, string field)
		{
			return (T)owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
		}

		private static void Call(object owner, string method, params object[] args)
		{
			owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);
		}

		private static string[][] Rows(FormMain form, string list)
		{
			return Get<ListView>(form, list).Items.Cast<ListViewItem>().Select(item => item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(sub => sub.Text).ToArray()).ToArray();
		}

		/// <summary>
		/// Builds the main window and clicks Read without showing the window; the default port
		/// reads COM1.reader.
		/// </summary>
		private static FormMain ReadRecords()
		{
			FormMain form = new FormMain();
			Get<ToolStripButton>(form, "btnRead").PerformClick();
			return form;
		}

		private static string LogPath
		{
			get { return DateTime.Today.ToString("yyyy-MM-dd") + ".log"; }
		}

		/// <summary>
		/// Device type 0 is PT180, so the Tasks menu is expected disabled. The port label is
		/// expected to join the port and the default parameters with a comma.
		/// </summary>
		[Fact]
		public void StartShowsPortDateAndOffersTasksOnlyForPT281()
		{
			UseOptions("<Language>en-US</Language><DeviceType>0</DeviceType><CommPort>COM7</CommPort>");
			using (FormMain form = new FormMain())
			{
				form.Show();
				Assert.Equal("DataCollection", form.Text);
				Assert.Equal("COM7,9600,n,8,1", Get<ToolStripStatusLabel>(form, "toolStripStatusPort").Text);
				Assert.Equal(DateTime.Today.ToString("yyyy-MM-dd"), Get<ToolStripStatusLabel>(form, "toolStripStatusDate").Text);
				Assert.False(Get<ToolStripMenuItem>(form, "mnuTasks").Enabled);
				Assert.True(Get<ToolStripMenuItem>(form, "languageToolStripMenuItem").Checked);
			}
		}

		[Fact]
		public void ExitClosesTheWindow()
		{
			FormMain form = new FormMain();
			form.Show();
			Get<ToolStripMenuItem>(form, "exitToolStripMenuItem").PerformClick();
			Assert.True(form.IsDisposed);
		}

		/// <summary>
		/// The list is expected to leave out both task records, giving four rows and Count:4, while
		/// the log header counts all six. After the header and six record lines, the log should
		/// hold one more Task line and an empty line. Without EnableClear the reader file stays as
		/// written, and a second read must not add rows already shown.
		/// </summary>
		[Fact]
		public void ReadRecordsGroupsByTaskLogsAndAddsNothingTwice()
		{
			FormMain form = ReadRecords();
			string[][] records = Rows(form, "m_lstRecords");
			Assert.Equal(new string[] { "1", "1", "A01", "2026-12-01 08:00:00", "ISO11784 FDX-B", "999000000012345", "0000F9C000003039" }, records[0]);
			Assert.Equal(new string[] { "2", "1", "A01", "2026-12-01 08:01:00", "BARCODE", "ABC", "414243" }, records[1]);
			Assert.Equal("999000000012352", records[2][5]);
			// The record after the last task record goes under the reader's current task id.
			Assert.Equal(new string[] { "4", "9", "A01", "2026-12-01 08:05:00", "ID64", "0102030405060708", "0102030405060708" }, records[3]);
			Assert.Equal(new string[] { "1", "1", "A01", "2" }, Rows(form, "lstSummary")[0]);
			Assert.Equal(new string[] { "3", "9", "A01", "1" }, Rows(form, "lstSummary")[2]);
			Assert.Equal("Count:4", Get<ToolStripStatusLabel>(form, "toolStripStatusCount").Text);
			string[] log = File.ReadAllLines(LogPath);
			Assert.Equal(9, log.Length);
			Assert.StartsWith("DEVICE=A01,COUNT=6,LOGTIME=", log[0]);
			Assert.Equal("TYPE=ISO11784FDXB,RAWDATA=0000F9C000003039,TIME=2026-12-01 08:00:00,ID=999000000012345", log[1]);
			Assert.StartsWith("TYPE=Task,RAWDATA=39,", log[7]);
			Assert.Equal("", log[8]);
			Assert.Equal(Reader, File.ReadAllText("COM1.reader").Replace("\r", ""));
			Get<ToolStripMenuItem>(form, "mnuReadRecords").PerformClick();
			Assert.Equal(4, Rows(form, "m_lstRecords").Length);
		}

		/// <summary>
		/// With EnableClear the reader keeps only its device and task lines after the read.
		/// </summary>
		[Fact]
		public void ReadRecordsClearsTheReaderWhenTheOptionIsOn()
		{
			UseOptions("<Language>en-US</Language><EnableClear>true</EnableClear>");
			ReadRecords();
			Assert.Equal(new string[] { "DEVICE=A01", "TASK=9" }, File.ReadAllLines("COM1.reader"));
		}

		[Fact]
		public void ClearEmptiesBothLists()
		{
			FormMain form = ReadRecords();
			Get<ToolStripButton>(form, "btnClear").PerformClick();
			Assert.Empty(Rows(form, "m_lstRecords"));
			Assert.Empty(Rows(form, "lstSummary"));
			Assert.Equal("Count:0", Get<ToolStripStatusLabel>(form, "toolStripStatusCount").Text);
		}

		/// <summary>
		/// The garbled line goes after the header and two records. Parsing every line twice checks
		/// that only that line throws FormatException and that repeats add nothing, since the rows
		/// must match the read's exactly.
		/// </summary>
		[Fact]
		public void ImportLogShowsWhatTheReadShowedSkippingABadLineAndDuplicates()
		{
			FormMain read = ReadRecords();
			List<string> lines = File.ReadAllLines(LogPath).ToList();
			lines.Insert(3, "TYPE=GC,RAWDATA=4X,TIME=garbled");
			FormMain form = new FormMain();
			LogData logData = new LogData(new Dictionary<string, Dictionary<string, PTDevice.Record>>());
			// As the import handler does, twice: a line that throws is skipped.
			foreach (string line in lines.Concat(lines).Where(line => line.Trim() != ""))
			{
				try
				{
					logData.ParseLine(line);
				}
				catch (FormatException)
				{
					Assert.Equal("TYPE=GC,RAWDATA=4X,TIME=garbled", line);
				}
			}
			// Puts the parsed task list into the form's private field and has flushRecords rebuild
			// both lists from it.
			form.GetType().GetField("_lstTask", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, logData.TaskList);
			Call(form, "flushRecords");
			Assert.Equal(Rows(read, "m_lstRecords"), Rows(form, "m_lstRecords"));
			Assert.Equal(Rows(read, "lstSummary"), Rows(form, "lstSummary"));
			Assert.Equal("Count:4", Get<ToolStripStatusLabel>(form, "toolStripStatusCount").Text);
		}

		[Fact]
		public void SaveWritesTheRecordsListToXls()
		{
			FormMain form = ReadRecords();
			Call(form, "CreateXLS", "Records.xls");
			using (FileStream stream = File.OpenRead("Records.xls"))
			{
				ISheet sheet = new HSSFWorkbook(stream).GetSheetAt(0);
				Assert.Equal(new string[] { "No.", "Task", "Device", "Time", "Type", "ID", "UID" }, sheet.GetRow(0).Cells.Select(cell => cell.StringCellValue));
				// LastRowNum is zero-based: the header is row 0 and the four records are rows 1 to
				// 4.
				Assert.Equal(4, sheet.LastRowNum);
				Assert.Equal("999000000012345", sheet.GetRow(1).GetCell(5).StringCellValue);
				Assert.Equal("ID64", sheet.GetRow(4).GetCell(4).StringCellValue);
			}
		}

		[Fact]
		public void BeepMakesTheReaderBeep()
		{
			// PTDevice.DoBeep writes to the console, so the output is captured, and Console.Out is
			// restored even if the click throws.
			TextWriter output = Console.Out;
			StringWriter beep = new StringWriter();
			Console.SetOut(beep);
			try
			{
				Get<ToolStripMenuItem>(new FormMain(), "mnuBeep").PerformClick();
			}
			finally
			{
				Console.SetOut(output);
			}
			Assert.Contains("BEEP frequency=500 times=3 on=100 off=100", beep.ToString());
		}

		/// <summary>
		/// Count is 6 because GetRecordCount counts every stored record line, task records
		/// included.
		/// </summary>
		[Fact]
		public void CommandsDialogShowsThePT281Reader()
		{
			using (PTDevice device = new PTDevice("COM1", "9600,n,8,1"))
			{
				Assert.True(device.Open());
				string info = Get<Label>(new FormPT281(device), "lblInfo").Text;
				Assert.Equal("Device No.: A01\r\nCount: 6\r\nTask: 9", info);
			}
		}

		[Fact]
		public void TasksSetsTheTaskIdThatTheNextReadUses()
		{
			FormTaskSet form = new FormTaskSet();
			// Show raises Load, which reads the task id from the reader into the box.
			form.Show();
			TextBox taskId = Get<TextBox>(form, "txtTaskId");
			Assert.Equal("9", taskId.Text);
			taskId.Text = "7";
			Get<Button>(form, "btnSet").PerformClick();
			Assert.Contains("TASK=7", File.ReadAllLines("COM1.reader"));
			// The row after the last task record is expected to take the new task id.
			Assert.Equal("7", Rows(ReadRecords(), "m_lstRecords")[3][1]);
		}

		[Fact]
		public void OptionsAreSavedAndReadAtTheNextStart()
		{
			FormOption form = new FormOption();
			form.Show();
			Get<ComboBox>(form, "cmbPort").Text = "COM3";
			Get<TextBox>(form, "txtParams").Text = "19200,e,7,2";
			Get<ComboBox>(form, "cmbDeviceType").SelectedIndex = 0;
			Get<CheckBox>(form, "chkClear").Checked = true;
			Get<Button>(form, "btnOK").PerformClick();
			Assert.Equal(DialogResult.OK, form.DialogResult);
			// Forgets the cached settings so the values come back from the saved file, as at a new
			// start.
			typeof(AppOptions).GetField("_settings", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
			Assert.Equal("COM3,19200,e,7,2,0,True", string.Join(",", AppOptions.CommPort, AppOptions.CommParams, AppOptions.DeviceType, AppOptions.EnableClear));
			Assert.False(Get<ToolStripMenuItem>(new FormMain(), "mnuTasks").Enabled);
		}

		[Fact]
		public void LanguageShowsSimplifiedChinese()
		{
			UseOptions("<Language>zh-CHS</Language>");
			FormMain form = new FormMain();
			// flushRecords is called so the count label is filled with the localized text.
			Call(form, "flushRecords");
			Assert.Equal("文件(&F)", Get<ToolStripMenuItem>(form, "fileToolStripMenuItem").Text);
			Assert.True(Get<ToolStripMenuItem>(form, "simplifiedChineseToolStripMenuItem").Checked);
			Assert.Equal("数量:0", Get<ToolStripStatusLabel>(form, "toolStripStatusCount").Text);
		}

		[Fact]
		public void DefaultLanguageFollowsLang()
		{
			UseOptions("<Language>default</Language>");
			string lang = Environment.GetEnvironmentVariable("LANG");
			// With Language default the form is expected to follow LANG; the old value is restored
			// in finally so later tests keep it.
			Environment.SetEnvironmentVariable("LANG", "zh_TW.UTF-8");
			try
			{
				FormMain form = new FormMain();
				Assert.Equal("檔案(&F)", Get<ToolStripMenuItem>(form, "fileToolStripMenuItem").Text);
				Assert.True(Get<ToolStripMenuItem>(form, "defaultToolStripMenuItem").Checked);
			}
			finally
			{
				Environment.SetEnvironmentVariable("LANG", lang);
			}
		}

		[Fact]
		public void AboutShowsNameAndVersion()
		{
			Assert.Equal("DataCollection 1.0.0", Get<Label>(new FormAbout(), "lblProduct").Text);
		}
	}
}
