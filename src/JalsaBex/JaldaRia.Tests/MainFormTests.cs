/*
 * Exercises MainForm end to end under xUnit: each test gets a freshly shown form, reads its
 * private controls by reflection, sets their text and forces validation, then clicks buttons while
 * pumping the message loop. Tests that talk to a device first launch a python3 script on a named
 * port, wait for that port's file to appear, and enter the name into the port box. Dispose closes
 * the form, then kills that process and deletes the port file. Parallel runs are disabled for the
 * whole assembly, so tests never share a form or port at once.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace JaldaRia.Tests
{
	// Drives MainForm through its own controls and the events the designer wires.
	public class MainFormTests : IDisposable
	{
		/// <summary>
		/// xUnit builds a new instance for every test, so each test starts from its own form.
		/// </summary>
		private readonly MainForm m_form;
		/// <summary>
		/// Set only by Connect; while it is null, Dispose skips the process and port-file cleanup.
		/// </summary>
		private Process m_jalsaBex;
		private string m_sPort;

		public MainFormTests()
		{
			m_form = new MainForm();
			m_form.Show();
			Application.DoEvents();
		}

		public void Dispose()
		{
			m_form.Close();
			m_form.Dispose();
			if (m_jalsaBex != null)
			{
				// The process is killed and awaited before the port file is deleted.
				m_jalsaBex.Kill();
				m_jalsaBex.WaitForExit();
				File.Delete(m_sPort);
			}
		}

		private T Field<T>(string a_sName)
		{
			// A name that matches no private instance field makes GetField return null and the
			// test fail here, as does a field of another type.
			return (T)typeof(MainForm).GetField(a_sName, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(m_form);
		}

		private void Enter(string a_sControl, string a_sText)
		{
			Field<Control>(a_sControl).Text = a_sText;
			// Validating handlers run here, so error providers are updated and the port text is
			// normalised, as PortNameMustBeCom checks.
			m_form.ValidateChildren();
		}

		private void Click(string a_sButton)
		{
			Field<Button>(a_sButton).PerformClick();
			// Pumps messages queued by the click handler before the test reads the results.
			Application.DoEvents();
		}

		// starts the JalsaBex stand-in on a port of its own and enters that port
		private void Connect(string a_sPort, int a_iErrors = 0)
		{
			string sDir = AppDomain.CurrentDomain.BaseDirectory;
			// Walks up from the output directory until the script is found. The trailing '/' is
			// trimmed so GetDirectoryName drops a whole segment each pass.
			while (!File.Exists(Path.Combine(sDir, "stubs", "jalsabex.py")))
				sDir = Path.GetDirectoryName(sDir.TrimEnd('/'));
			m_sPort = a_sPort;
			m_jalsaBex = Process.Start(new ProcessStartInfo("python3", Path.Combine(sDir, "stubs", "jalsabex.py") + " " + a_sPort + " --errors " + a_iErrors)
			{
				UseShellExecute = false,
				WorkingDirectory = Environment.CurrentDirectory
			});
			// Waits at most 100 × 50 ms, about 5 s.
			for (int i = 0; i < 100 && !File.Exists(a_sPort); i++)
				System.Threading.Thread.Sleep(50);
			// a port that fails to open would stop the run at a MessageBox
			Assert.True(File.Exists(a_sPort));
			Assert.Contains("ptyserial", Environment.GetEnvironmentVariable("LD_PRELOAD") ?? string.Empty);
			Enter("portComboBox", a_sPort);
		}

		private string WaitForReadout(string a_sOld)
		{
			// Polls at most 50 × 50 ms, about 2.5 s, pumping messages so label updates can arrive.
			// On timeout it returns the old text unchanged.
			for (int i = 0; i < 50; i++)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(50);
				string sReadout = Field<Label>("readoutLabel").Text;
				if (sReadout != a_sOld)
					return sReadout;
			}
			return a_sOld;
		}

		[Fact]
		public void LoadListsPortsAndShowsDefaults()
		{
			Assert.StartsWith("JalsaBex Tester Version ", m_form.Text);
			Assert.Equal(SerialPort.GetPortNames().Length, Field<ComboBox>("portComboBox").Items.Count);
			Assert.Equal("4000", Field<TextBox>("azTextBox").Text);
			Assert.Equal("4000", Field<TextBox>("altTextBox").Text);
			Assert.True(Field<Button>("startButton").Enabled);
			Assert.False(Field<Button>("stopButton").Enabled);
		}

		[Fact]
		public void PortNameMustBeCom()
		{
			ErrorProvider portErrorProvider = Field<ErrorProvider>("portErrorProvider");
			ComboBox portComboBox = Field<ComboBox>("portComboBox");

			Enter("portComboBox", "com7");
			Assert.Equal("COM7", portComboBox.Text);
			Assert.Equal(string.Empty, portErrorProvider.GetError(portComboBox));

			Enter("portComboBox", "ttyS0");
			Assert.StartsWith("Serial port name must be \"COMxx\"", portErrorProvider.GetError(portComboBox));
		}

		[Theory]
		[InlineData("azTextBox", "azResErrorProvider", "Az Resolution must be between 2 and 65535")]
		[InlineData("altTextBox", "altResErrorProvider", "Alt Resolution must be between 2 and 65535")]
		public void ResolutionMustBeBetween2And65535(string a_sTextBox, string a_sErrorProvider, string a_sError)
		{
			TextBox textBox = Field<TextBox>(a_sTextBox);
			ErrorProvider errorProvider = Field<ErrorProvider>(a_sErrorProvider);

			// Covers empty, non-numeric, below 2 and above 65535; then the upper bound 65535 must
			// clear the error.
			foreach (string sInvalid in new[] { "", "abc", "1", "65536" })
			{
				Enter(a_sTextBox, sInvalid);
				Assert.Equal(a_sError, errorProvider.GetError(textBox));
			}
			Enter(a_sTextBox, "65535");
			Assert.Equal(string.Empty, errorProvider.GetError(textBox));
		}

		[Fact]
		public void SetResolutionsThenGetResolutionsShowsThem()
		{
			Connect("COM41");
			Enter("azTextBox", "1234");
			Enter("altTextBox", "4321");

			Click("setResolutionsButton");
			Click("resolutionsButton");

			Assert.Equal("1234", Field<Label>("azResLabel").Text);
			Assert.Equal("4321", Field<Label>("altResLabel").Text);
		}

		[Fact]
		public void GetErrorsShowsErrorCount()
		{
			Connect("COM42", 7);

			Click("errorsButton");

			Assert.Equal("7", Field<Label>("errorsLabel").Text);
		}

		[Fact]
		public void StartTestShowsLiveReadoutUntilStopTest()
		{
			Connect("COM43");

			Click("startButton");
			Assert.False(Field<Button>("startButton").Enabled);
			Assert.True(Field<Button>("stopButton").Enabled);
			// Passing the first result as the baseline for the second makes two separate updates
			// necessary. Each must be two five-digit lines, such as 00123 over 04000.
			string sFirst = WaitForReadout(string.Empty);
			string sSecond = WaitForReadout(sFirst);
			Assert.Matches(new Regex(@"^\d{5}\r?\n\d{5}$"), sFirst);
			Assert.NotEqual(sFirst, sSecond);

			Click("stopButton");
			Assert.True(Field<Button>("startButton").Enabled);
			Assert.False(Field<Button>("stopButton").Enabled);
			Assert.False(Field<SerialPort>("m_serialPort").IsOpen);
			// Once stopped, the readout must stay unchanged for the whole polling window.
			Assert.Equal(sSecond, WaitForReadout(sSecond));
		}
	}
}
