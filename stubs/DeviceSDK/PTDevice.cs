// Stand-in for the reader's vendor SDK and the reader itself: the reader's memory is the text file
// <commPort>.reader in the current directory, with the lines DEVICE=<no> and TASK=<id>, then a
// record a line: record type, raw data in hex, time (yyyy-MM-dd HH:mm:ss).
using DeviceSDK.Miscellaneous;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace DeviceSDK
{
	public class DeviceException : Exception
	{
		public int ErrorCode { get; private set; }

		public DeviceException(int errorCode, string message) : base(message)
		{
			this.ErrorCode = errorCode;
		}
	}

	public class PTDevice : IDisposable
	{
		public enum RecordType
		{
			BarCode,
			ISO11784FDXB,
			ISO11784HDX,
			GC,
			ID64,
			Hitags,
			Task
		}

		public class Record
		{
			public RecordType RecordType { get; private set; }

			public byte[] RawData { get; private set; }

			public DateTime RecordTime { get; private set; }

			internal Record(RecordType recordType, byte[] rawData, DateTime recordTime)
			{
				this.RecordType = recordType;
				this.RawData = rawData;
				this.RecordTime = recordTime;
			}

			public virtual string GetId()
			{
				if ((this.RecordType == RecordType.ISO11784FDXB || this.RecordType == RecordType.ISO11784HDX) && this.RawData.Length == 8)
				{
					ulong code = 0;
					foreach (byte b in this.RawData)
					{
						code = (code << 8) | b;
					}
					// Bits 38 to 47 hold the country code, the low 38 bits the national code.
					return string.Format("{0:D3}{1:D12}", (code >> 38) & 0x3FF, code & 0x3FFFFFFFFF);
				}
				if (this.RecordType == RecordType.GC)
				{
					return Encoding.ASCII.GetString(this.RawData);
				}
				return Assistant.ToHexString(this.RawData, 0, this.RawData.Length);
			}

			public override string ToString()
			{
				return string.Format("{0},{1},{2:yyyy-MM-dd HH:mm:ss}", this.RecordType, Assistant.ToHexString(this.RawData, 0, this.RawData.Length), this.RecordTime);
			}
		}

		public class TaskRecord : Record
		{
			internal TaskRecord(byte[] rawData, DateTime recordTime) : base(RecordType.Task, rawData, recordTime)
			{
			}

			public static TaskRecord BuildRecord(string taskId)
			{
				return new TaskRecord(Encoding.ASCII.GetBytes(taskId), DateTime.Now);
			}

			public override string GetId()
			{
				return Encoding.ASCII.GetString(this.RawData);
			}
		}

		/// <summary>
		/// Makes a Record, or a TaskRecord for type Task.
		/// </summary>
		public static Record CreateRecord(RecordType recordType, byte[] rawData, DateTime recordTime)
		{
			if (recordType == RecordType.Task)
			{
				return new TaskRecord(rawData, recordTime);
			}
			return new Record(recordType, rawData, recordTime);
		}

		private const string DevicePrefix = "DEVICE=";

		private const string TaskPrefix = "TASK=";

		private readonly string _commParams;

		private readonly string _path;

		private string _deviceNo = "";

		private string _taskId = "";

		private List<string> _records = new List<string>();

		public PTDevice(string commPort, string commParams)
		{
			this._commParams = commParams;
			this._path = commPort + ".reader";
		}

		/// <summary>
		/// False when there is no reader on the port; a DeviceException for port parameters that are
		/// not "baud,parity,databits,stopbits".
		/// </summary>
		public bool Open()
		{
			string[] parts = this._commParams.Split(',');
			int number;
			if (parts.Length != 4 || !int.TryParse(parts[0], out number) || !int.TryParse(parts[2], out number) || !int.TryParse(parts[3], out number))
			{
				throw new DeviceException(0x0101, "Bad port parameters: " + this._commParams);
			}
			if (!File.Exists(this._path))
			{
				return false;
			}
			foreach (string line in File.ReadAllLines(this._path))
			{
				if (line.StartsWith(DevicePrefix))
				{
					this._deviceNo = line.Substring(DevicePrefix.Length);
				}
				else if (line.StartsWith(TaskPrefix))
				{
					this._taskId = line.Substring(TaskPrefix.Length);
				}
				else if (line.Trim() != "")
				{
					this._records.Add(line);
				}
			}
			return true;
		}

		public string GetDeviceNo()
		{
			return this._deviceNo;
		}

		public string GetTaskId()
		{
			return this._taskId;
		}

		public int GetRecordCount()
		{
			return this._records.Count;
		}

		public Record GetRecord(int index)
		{
			if (index < 0 || index >= this._records.Count)
			{
				throw new DeviceException(0x0201, "No record " + index);
			}
			string[] parts = this._records[index].Split(',');
			try
			{
				return PTDevice.CreateRecord((RecordType)Enum.Parse(typeof(RecordType), parts[0]), Assistant.FromHexString(parts[1]), DateTime.ParseExact(parts[2], "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture));
			}
			catch (Exception ex)
			{
				throw new DeviceException(0x0202, "Bad record " + index + ": " + ex.Message);
			}
		}

		public void ClearRecords(int mask)
		{
			this._records.Clear();
			this.write();
		}

		public void Format()
		{
			this._records.Clear();
			this._taskId = "";
			this.write();
		}

		public void SetTaskId(string taskId)
		{
			this._taskId = taskId;
			this.write();
		}

		public void DoBeep(int frequency, int times, int onTime, int offTime)
		{
			Console.WriteLine("BEEP frequency={0} times={1} on={2} off={3}", frequency, times, onTime, offTime);
		}

		private void write()
		{
			List<string> lines = new List<string>();
			lines.Add(DevicePrefix + this._deviceNo);
			if (this._taskId != "")
			{
				lines.Add(TaskPrefix + this._taskId);
			}
			lines.AddRange(this._records);
			File.WriteAllLines(this._path, lines);
		}

		public void Dispose()
		{
		}
	}
}
