/*
 * Checks that, once the shared program is up, the main window shows its terminal, script, watch
 * and chart panes, names its first tab Pad, and is online with axis 0 chosen.
 */
using System.Windows.Forms;
using CALDEVIA.SEP_HMI.Forms;
using CALDEVIA.SEP_HMI.WindowsClasses;
using Xunit;

namespace SEPLink.Tests
{
	/// <summary>
	/// Joining the Program collection gives this class the one running program the other test
	/// classes use, and keeps it from running alongside them.
	/// </summary>
	[Collection("Program")]
	public class StartTests
	{
		private readonly ProgramFixture program;

		public StartTests(ProgramFixture program)
		{
			this.program = program;
		}

		[Fact]
		public void MainWindowOpensWithItsPanesAndGoesOnline()
		{
			MainForm form = program.Form;
			Assert.True(form.Visible);
			Assert.True(form.textBoxTerminal.Parent != null && form.textBoxTerminal.Visible);
			Assert.True(((Control)ProgramFixture.Member(form, "groupBoxScript")).Visible);
			Assert.True(form.listViewWatches.Visible);
			Assert.True(((Control)ProgramFixture.Member(form, "panelChart")).Visible);
			Assert.Equal("Pad", form._filler.TabPages[0].Title);
			Assert.True(AppBase.app.Online);
			Assert.Equal("Online", form._statusBar.Panels[4].Text);
			Assert.Equal("Axis 0", form.toolBarButtonAxis.Text);
		}
	}
}
