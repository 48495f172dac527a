using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Hand.Fendevio.Lambda;
using Xunit;

namespace Hand.Fendevio.Hotei30.Tests
{
	/// <summary>
	/// The help (the page of a screen or dialog, sent to the viewer) and the debug tools.
	/// </summary>
	[Collection("CalculateMain")]
	public class HelpDebugTests
	{
		[Fact]
		public void HelpMain_AsksTheRegisteredViewerForThePageOfTheDialog()
		{
			string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AcroRd32.exe");
			Hand.Fendevio.HelpViewer.Program.Register(exe);
			// where the viewer stand-in names its DDE port and keeps the pages it was asked for
			string server = Path.Combine(Path.GetTempPath(), "dde", "AcroviewR11.Control");
			File.Delete(server + ".log");
			// FormMain names "Hotei30.pdf" beside the program; the test host runs from elsewhere
			ShowHelp.pdfName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Hotei30.pdf");
			try
			{
				HoteiHelp.HelpMain("FormTextIO3", 0);

				string[] asked = File.ReadAllLines(server + ".log").Single().Split('\t');
				Assert.Equal("Hotei30.pdf", Path.GetFileName(asked[0]));
				Assert.Equal(HoteiHelp.GetHelpPage("FormTextIO3", 0).ToString(), asked[1]);
			}
			finally
			{
				if (File.Exists(server))
				{
					Process.GetProcessById(int.Parse(File.ReadAllText(server).Split(' ')[1])).Kill();
				}
			}
		}
	}
}
