/*
 * Opens a TCP session to port 23, refuses the device's telnet option offers and sends one Tesira
 * Text Protocol command at a time, reading lines until a +OK or -ERR reply. OpenConnection must
 * succeed before Send does anything, and an IO failure in Send closes the session, so Connected
 * then reports false.
 */
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace RoomTool
{
	/// <summary>
	/// A Tesira Text Protocol session with a server over telnet.
	/// </summary>
	public class TesiraTelnet
	{
		private const int Port = 23;
		private const int Iac = 255;
		private const int Dont = 254;
		private const int Do = 253;
		private const int Wont = 252;
		private const int Will = 251;

		private TcpClient client;
		private NetworkStream stream;

		public bool Connected => client != null && client.Connected;

		/// <summary>
		/// Connects, refuses each telnet option that the device offers and reads past its welcome
		/// banner.
		/// </summary>
		public bool OpenConnection(string ipAddress)
		{
			CloseConnection();
			try
			{
				// A read or write that waits over five seconds throws an IOException, which
				// OpenConnection and Send catch.
				client = new TcpClient { ReceiveTimeout = 5000, SendTimeout = 5000 };
				client.Connect(ipAddress, Port);
				stream = client.GetStream();
				while (!ReadLine().StartsWith("Welcome"))
				{
				}
				return true;
			}
			catch (IOException)
			{
			}
			catch (SocketException)
			{
			}
			CloseConnection();
			return false;
		}

		public bool RecallPreset(string name)
		{
			return Send($"DEVICE recallPresetByName \"{name}\"").Item1;
		}

		/// <summary>
		/// Returns whether the device answered +OK, and its answer.
		/// </summary>
		public (bool, string) GetLogicMeterState(string instanceTag)
		{
			return Send($"\"{instanceTag}\" get states");
		}

		public void CloseConnection()
		{
			client?.Close();
			client = null;
			stream = null;
		}

		private (bool, string) Send(string command)
		{
			if (!Connected)
			{
				return (false, string.Empty);
			}
			try
			{
				var bytes = Encoding.ASCII.GetBytes(command + "\n");
				stream.Write(bytes, 0, bytes.Length);
				// The device echoes the command before it answers.
				string line;
				do
				{
					line = ReadLine();
				}
				while (!line.StartsWith("+OK") && !line.StartsWith("-ERR"));
				return (line.StartsWith("+OK"), line);
			}
			catch (IOException)
			{
				CloseConnection();
				return (false, string.Empty);
			}
		}

		private string ReadLine()
		{
			var line = new StringBuilder();
			while (true)
			{
				var next = stream.ReadByte();
				if (next < 0)
				{
					throw new IOException("The device closed the connection.");
				}
				if (next == Iac)
				{
					// An IAC byte is followed by a verb byte and an option byte: IAC DO 24 is
					// answered IAC WONT 24, and IAC WILL 1 is answered IAC DONT 1.
					Refuse(stream.ReadByte(), stream.ReadByte());
				}
				else if (next == '\n')
				{
					// The CR of a CRLF ending is dropped, so the StartsWith checks see only the
					// text.
					return line.ToString().TrimEnd('\r');
				}
				else
				{
					line.Append((char)next);
				}
			}
		}

		private void Refuse(int verb, int option)
		{
			if (verb == Do || verb == Will)
			{
				stream.Write(new[] { (byte)Iac, (byte)(verb == Do ? Wont : Dont), (byte)option }, 0, 3);
			}
		}
	}
}
