/*
 * Drives a serial-connected encoder unit from this form. The user picks a COM port and two
 * resolutions, and the Validated handlers check them into fields. The buttons and the timer then
 * send one-byte commands and read fixed-length replies of little-endian 16-bit values. Every
 * request method calls Connect first, which opens the port lazily and keeps it open. Each request
 * pauses the timer while it talks to the device. Any failure, a port change or closing the form
 * calls StopTest, which closes the port and returns the buttons and timer to the idle state.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.IO.Ports;
using System.Text;

namespace JaldaRia
{
	public partial class MainForm : Form
	{
		// members
		private int m_iAzRes;
		/// <summary>
		/// Zero here means the last entry failed validation, because IsValidResolution writes 0
		/// through its out argument on failure; setResolutionsButton_Click refuses to send while
		/// either field is 0.
		/// </summary>
		private int m_iAltRes;
		private string	m_sPort;
		/// <summary>
		/// Stays null until the first Connect, then stays open across requests until StopTest
		/// closes it; a closed instance is replaced by a new one on the next Connect.
		/// </summary>
		private System.IO.Ports.SerialPort m_serialPort;

		// methods
		public MainForm()
		{
			InitializeComponent();
		}

		private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			StopTest();
		}

		private void MainForm_Load(object sender, EventArgs e)
		{
			// display version number in title bar
			this.Text = "JalsaBex Tester Version " + Assembly.GetExecutingAssembly().GetName().Version.ToString();

			string[] sPorts = SerialPort.GetPortNames();
			foreach (string sPort in sPorts)
			{
				portComboBox.Items.Add(sPort);
			}
			// With no ports found nothing is selected, so m_sPort becomes empty and Connect
			// refuses until the user enters a valid name.
			if (portComboBox.Items.Count > 0)
				portComboBox.SelectedIndex = 0;
			m_sPort = portComboBox.Text;

			// default resultions (should match JalsaBex firmware)
			azTextBox.Text = "4000";
			// Fields are set directly because the Validated handlers only run when focus leaves a
			// box.
			m_iAzRes = 4000;
			altTextBox.Text = "4000";
			m_iAltRes = 4000;

			ResetDisplay();
		}

		private void altTextBox_Validated(object sender, EventArgs e)
		{
			// The out argument writes the field itself, so a bad entry leaves m_iAltRes at 0.
			if(IsValidResolution(altTextBox.Text, out m_iAltRes))
			{
				altResErrorProvider.SetError(altTextBox, string.Empty);
			}
			else
			{
				altResErrorProvider.SetError(altTextBox, "Alt Resolution must be between 2 and 65535");
			}
		}

		private void azTextBox_Validated(object sender, EventArgs e)
		{
			if(IsValidResolution(azTextBox.Text, out m_iAzRes))
			{
				azResErrorProvider.SetError(azTextBox, string.Empty);
			}
			else
			{
				azResErrorProvider.SetError(azTextBox, "Az Resolution must be between 2 and 65535");
			}
		}

		private void errorsButton_Click(object sender, EventArgs e)
		{
			try
			{
				int iErrCount;
				// If Connect fails, the count stays 0 and the label shows "0" after Connect's own
				// error box.
				GetEncoderErrors(out iErrCount);
				errorsLabel.Text = iErrCount.ToString();
			}
			catch(Exception ex)
			{
				StopTest();
				MessageBox.Show("Failed to get encoder error count. Make sure the JalsaBex is connected and powered up." + Environment.NewLine + Environment.NewLine
					+ "Exception text: " + ex.Message, "JalsaBex Tester Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void portComboBox_Validated(object sender, EventArgs e)
		{
			// Unanchored and case-insensitive, it takes the first "com" plus digits found
			// anywhere, so "my com12 port" becomes "COM12"; any number of digits matches.
			Regex regex = new Regex(@"(?<port>com\d+)", RegexOptions.IgnoreCase);
			Match match = regex.Match(portComboBox.Text);
			if (match.Success)
			{
				m_sPort = match.Groups["port"].Value.ToUpper();
				portComboBox.Text = m_sPort;
				portErrorProvider.SetError(portComboBox, string.Empty);
			}
			else
			{
				m_sPort = string.Empty;
				portErrorProvider.SetError(portComboBox, "Serial port name must be \"COMxx\" where xx is one or two digits.");
			}

			// Closing the open port makes the next Connect build a port with the new name.
			StopTest();
		}

		private void resolutionsButton_Click(object sender, EventArgs e)
		{
			try
			{
				int iAzRes;
				int iAltRes;
				GetEncoderResolutions(out iAzRes, out iAltRes);
				azResLabel.Text = iAzRes.ToString();
				altResLabel.Text = iAltRes.ToString();
			}
			catch(Exception ex)
			{
				StopTest();
				MessageBox.Show("Failed to get encoder resolutions. Make sure the JalsaBex is connected and powered up." + Environment.NewLine + Environment.NewLine
					+ "Exception text: " + ex.Message, "JalsaBex Tester Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void setResolutionsButton_Click(object sender, EventArgs e)
		{
			if(0 == m_iAzRes)
			{
				MessageBox.Show("Az resolution is invalid. Please enter a value between 2 and 65535.", "JalsaBex Tester Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				azTextBox.Focus();
				return;
			}
			
			if(0 == m_iAltRes)
			{
				MessageBox.Show("Alt resolution is invalid. Please enter a value between 2 and 65535.", "JalsaBex Tester Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				altTextBox.Focus();
				return;
			}
			 
			try
			{
				// The write and read can each block for up to the 5 s port timeouts.
				Cursor.Current = Cursors.WaitCursor;
				SetResolutions();
				Cursor.Current = Cursors.Default;
			}
			catch(Exception ex)
			{
				Cursor.Current = Cursors.Default;
				StopTest();
				MessageBox.Show("Failed to set encoder resolutions. Make sure you have selected the correct serial port, and make sure the JalsaBex is connected and powered up." 
					+ Environment.NewLine + Environment.NewLine
					+ "Exception text: " + ex.Message, "JalsaBex Tester Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void startButton_Click(object sender, EventArgs e)
		{
			if(Connect() == false)
				return;

			startButton.Enabled = false;
			stopButton.Enabled = true;
			timer.Enabled = true;
		}

		private void stopButton_Click(object sender, EventArgs e)
		{
			StopTest();
		}

		private void timer_Tick(object sender, EventArgs e)
		{
			try
			{
				// Disabling first means GetEncoderPositions sees the timer off and leaves it
				// alone. The timer is re-enabled only after a successful read; on failure StopTest
				// keeps it off, which stops repeated error boxes.
				timer.Enabled = false;

				int iAzTicks;
				int iAltTicks;
				GetEncoderPositions(out iAzTicks, out iAltTicks);
				// Zero-padded to five digits, so 123 shows as "00123". Az is on the first line and
				// alt on the second.
				readoutLabel.Text = string.Format("{0:00000}", iAzTicks) + Environment.NewLine + string.Format("{0:00000}", iAltTicks);

				timer.Enabled = true;
			}
			catch(Exception ex)
			{
				StopTest();
				MessageBox.Show("Failed to get encoder positions. Make sure the JalsaBex is connected and powered up." + Environment.NewLine + Environment.NewLine
					+ "Exception text: " + ex.Message, "JalsaBex Tester Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private bool Connect()
		{
			// return true if port is already open
			if(m_serialPort != null && m_serialPort.IsOpen == true)
				return true;

			if(string.IsNullOrEmpty(m_sPort))
			{
				MessageBox.Show("Serial port name is invalid. Please select a port from the list, or enter a port name in the form of \"COMxx\" where xx is one or two digits.", 
					"JalsaBex Tester Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				portComboBox.Focus();
				return false;
			}

			try
			{
				// Building the object can throw for a bad port name, separately from Open, so each
				// step gets its own error message.
				m_serialPort = new SerialPort(m_sPort, 9600/*baud*/, Parity.None, 8/*data bits*/, StopBits.One);
				m_serialPort.Handshake = Handshake.None;
				m_serialPort.ReadTimeout = 5000;
				m_serialPort.WriteTimeout = 5000;
			}
			catch(Exception e)
			{
				StopTest();
				MessageBox.Show("Could not create serial port object for port " + m_sPort + "." + Environment.NewLine + Environment.NewLine
					+ "Exception text: " + e.Message,
					"JalsaBex Tester Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			try
			{
				m_serialPort.Open();
				// Dropping stale input ensures the first byte read belongs to the next command's
				// reply.
				m_serialPort.DiscardInBuffer();
				return true;
			}
			catch(Exception e)
			{
				StopTest();
				MessageBox.Show("Could not open serial port " + m_sPort + "." + Environment.NewLine + Environment.NewLine
					+ "Exception text: " + e.Message,
					"JalsaBex Tester Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
		}

		private void GetEncoderErrors(out int a_iErrCount)
		{
			a_iErrCount = 0;

			if(Connect() == false)
				return;

			// Pausing when a button press arrives mid-test stops a tick from interleaving its own
			// command with this exchange. The timer is restored only on success; on an exception
			// the caller's StopTest disables it.
			bool bTimerState = timer.Enabled;
			if(bTimerState)
				timer.Enabled = false;

			const byte GetEncErrors = (byte)'p';
			byte[] bytesToSend = new byte[1] { GetEncErrors };
			m_serialPort.Write(bytesToSend, 0, 1);

			// ReadByte returns a single byte, so the count read is 0 to 255; after 5 s with no
			// reply it throws.
			a_iErrCount = m_serialPort.ReadByte();

			if(bTimerState)
				timer.Enabled = true;
		}

		private void GetEncoderPositions(out int a_iAzTicks, out int a_iAltTicks)
		{
			a_iAltTicks = 0;
			a_iAzTicks = 0;

			if(Connect() == false)
				return;

			bool bTimerState = timer.Enabled;
			if(bTimerState)
				timer.Enabled = false;

			const byte GetEncInfo = (byte)'y';
			byte[] bytesToSend = new byte[1] { GetEncInfo };
			int[] bytesReceived = new int[4];
			m_serialPort.Write(bytesToSend, 0, 1);
			bytesReceived[0] = m_serialPort.ReadByte();
			bytesReceived[1] = m_serialPort.ReadByte();
			bytesReceived[2] = m_serialPort.ReadByte();
			bytesReceived[3] = m_serialPort.ReadByte();
			// The reply is two little-endian pairs, alt first, then az. For example, bytes 160 and
			// 15 give 160 + 256 * 15 = 4000.
			a_iAltTicks = bytesReceived[0] + (256 * bytesReceived[1]);
			a_iAzTicks = bytesReceived[2] + (256 * bytesReceived[3]);

			if(bTimerState)
				timer.Enabled = true;
		}

		private void GetEncoderResolutions(out int a_iAzRes, out int a_iAltRes)
		{
			a_iAltRes = 0;
			a_iAzRes = 0;

			if(Connect() == false)
				return;

			bool bTimerState = timer.Enabled;
			if(bTimerState)
				timer.Enabled = false;

			const byte GetEncRes = (byte)'h';
			byte[] bytesToSend = new byte[1] { GetEncRes };
			int[] bytesReceived = new int[4];
			m_serialPort.Write(bytesToSend, 0, 1);
			bytesReceived[0] = m_serialPort.ReadByte();
			bytesReceived[1] = m_serialPort.ReadByte();
			bytesReceived[2] = m_serialPort.ReadByte();
			bytesReceived[3] = m_serialPort.ReadByte();
			// Same reply layout as GetEncoderPositions: alt low and high bytes, then az low and
			// high bytes.
			a_iAltRes = bytesReceived[0] + (256 * bytesReceived[1]);
			a_iAzRes = bytesReceived[2] + (256 * bytesReceived[3]);

			if(bTimerState)
				timer.Enabled = true;
		}

		/// <summary>
		/// Leading or trailing spaces and a leading sign pass int.TryParse, so " +12" is accepted
		/// as 12. The text boxes' MaxLength of 5 limits input to at most 99999 before the range
		/// check.
		/// </summary>
		private bool IsValidResolution(string a_sVal, out int a_iVal)
		{
			a_iVal = 0;

			// non-empty string required
			if(string.IsNullOrWhiteSpace(a_sVal))
				return false;

			// number required
			int iRes;
			if(!int.TryParse(a_sVal, out iRes))
				return false;

			// must be between 2 and 65535
			if(iRes < 2 || iRes > 65535)
				return false;

			// if we made it this far, resolution is valid
			a_iVal = iRes;
			return true;
		}

		private void ResetDisplay()
		{
			timer.Enabled = false;
			startButton.Enabled = true;
			stopButton.Enabled = false;
		}

		private void SetResolutions()
		{
			if(Connect() == false)
				return;

			bool bTimerState = timer.Enabled;
			if(bTimerState)
				timer.Enabled = false;

			// set the JalsaBex encuoder resolutions
			const byte SetEncRes = (byte)'z';
			// Five bytes: the command, alt low and high, then az low and high. The UInt16 casts
			// cannot truncate because validation caps values at 65535. BitConverter follows
			// machine byte order, so on a little-endian PC 4000 is sent as 160, 15.
			byte[] bytesToSend = new byte[1 + (2 * sizeof(UInt16))];
			int i = 0;

			bytesToSend[i] = SetEncRes;
			i += 1;

			byte[] bytesAltRes = BitConverter.GetBytes((UInt16)m_iAltRes);
			bytesToSend[i] = bytesAltRes[0];
			bytesToSend[i + 1] = bytesAltRes[1];
			i += 2;

			byte[] bytesAzRes = BitConverter.GetBytes((UInt16)m_iAzRes);
			bytesToSend[i] = bytesAzRes[0];
			bytesToSend[i + 1] = bytesAzRes[1];
			i += 2;

			m_serialPort.Write(bytesToSend, 0, bytesToSend.Length);

			// Waits for one reply byte, so the call returns only after the device answers or the
			// timeout throws; the value plays no further part here.
			int iRetVal = m_serialPort.ReadByte();

			if(bTimerState)
				timer.Enabled = true;
		}

		/// <summary>
		/// Can be called repeatedly; it closes only an open port and keeps the object, so Connect
		/// later replaces it.
		/// </summary>
		private void StopTest()
		{
			if(m_serialPort != null && m_serialPort.IsOpen == true)
				m_serialPort.Close();

			ResetDisplay();
		}
	}
}
