/*
 * Parses log lines one at a time and holds non-task records in a pending list until a task record
 * arrives. A header line sets the device number and clears the pending list. A task record files
 * the pending records into the shared task list under a "TASK=..,DEVICE=.." key and then clears
 * the list, so lines must arrive in log order.
 */
using DeviceSDK;
using DeviceSDK.Miscellaneous;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace DataCollection
{
	/// <summary>
	/// Reads back, a line at a time, the log that FormMain.mnuReadRecords_Click writes, and files its
	/// records into the task list as the read does.
	/// </summary>
	public class LogData
	{
		private Dictionary<string, Dictionary<string, PTDevice.Record>> _taskList;

		private string _deviceNo = "";

		private List<PTDevice.Record> _records = new List<PTDevice.Record>();

		public LogData(Dictionary<string, Dictionary<string, PTDevice.Record>> taskList)
		{
			this._taskList = taskList;
		}

		public Dictionary<string, Dictionary<string, PTDevice.Record>> TaskList
		{
			get { return this._taskList; }
		}

		/// <summary>
		/// A header line "DEVICE=..,COUNT=..,LOGTIME=..,LOG-V3" or a record line
		/// "TYPE=..,RAWDATA=..,TIME=..,ID=.."; any other line throws.
		/// </summary>
		public void ParseLine(string line)
		{
			// A limit of four keeps any commas after the third inside the last field.
			string[] fields = line.Split(new char[] { ',' }, 4);
			if (fields[0].StartsWith("DEVICE="))
			{
				this._deviceNo = LogData.value(fields[0], "DEVICE=");
				this._records = new List<PTDevice.Record>();
				return;
			}
			PTDevice.Record record = PTDevice.CreateRecord((PTDevice.RecordType)Enum.Parse(typeof(PTDevice.RecordType), LogData.value(fields[0], "TYPE=")), Assistant.FromHexString(LogData.value(fields[1], "RAWDATA=")), DateTime.ParseExact(LogData.value(fields[2], "TIME="), "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
			if (!(record is PTDevice.TaskRecord))
			{
				this._records.Add(record);
				return;
			}
			string key = "TASK=" + record.GetId() + ",DEVICE=" + this._deviceNo;
			if (!this._taskList.ContainsKey(key))
			{
				this._taskList.Add(key, new Dictionary<string, PTDevice.Record>());
			}
			foreach (PTDevice.Record current in this._records)
			{
				// Records are keyed by their ToString text, so a duplicate keeps the first copy
				// filed and rereading the same log adds nothing.
				if (!this._taskList[key].ContainsKey(current.ToString()))
				{
					this._taskList[key][current.ToString()] = current;
				}
			}
			this._records = new List<PTDevice.Record>();
		}

		private static string value(string field, string name)
		{
			if (!field.StartsWith(name))
			{
				throw new FormatException("Expected " + name + " in " + field);
			}
			// For example, value("DEVICE=07", "DEVICE=") gives "07".
			return field.Substring(name.Length);
		}
	}
}
