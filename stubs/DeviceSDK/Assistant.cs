// Stand-in for the reader's vendor SDK: the hex helpers that the program calls.
using System;

namespace DeviceSDK.Miscellaneous
{
	public static class Assistant
	{
		/// <summary>
		/// Upper-case hex with no separators, e.g. { 0x0A, 0xFF } gives "0AFF".
		/// </summary>
		public static string ToHexString(byte[] data, int offset, int length)
		{
			return BitConverter.ToString(data, offset, length).Replace("-", "");
		}

		/// <summary>
		/// The reverse of ToHexString; a FormatException for text that is not hex.
		/// </summary>
		public static byte[] FromHexString(string hex)
		{
			if (hex.Length % 2 != 0)
			{
				throw new FormatException("Odd length hex: " + hex);
			}
			byte[] data = new byte[hex.Length / 2];
			for (int i = 0; i < data.Length; i++)
			{
				data[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
			}
			return data;
		}
	}
}
