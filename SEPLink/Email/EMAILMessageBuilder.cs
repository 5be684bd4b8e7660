/*
 * Opens the user's default mail client through the shell, using a mailto link to a fixed support
 * address and, in the second overload, a subject line.
 */
using System.Text;
using System.Diagnostics;

namespace CALDEVIA.SEP_HMI.Email
{
	/// <summary>
	/// Summary description for EMAILMessageBuilder.
	/// </summary>
	public class EMAILMessageBuilder 
	{
		public EMAILMessageBuilder()
		{
		}

    public void openclient()
    {
      System.Text.StringBuilder FileName = new System.Text.StringBuilder();
      FileName.Append("mailto:support@vendor.example");

      ExecuteFile(FileName.ToString());
    }

		public void openclient(string[] attachmentsFiles, string subject)
		{
			System.Text.StringBuilder FileName = new System.Text.StringBuilder();
			FileName.Append("mailto:support@vendor.example");
			FileName.Append("?subject=" + subject);
			ExecuteFile(FileName.ToString());
		}

		private void ExecuteFile(string FileName)
		{
			System.Diagnostics.Process p = new Process();
			p.StartInfo.FileName = FileName; 
			// The shell must resolve the mailto URI to the registered mail handler, because it is
			// not an executable path.
			p.StartInfo.UseShellExecute = true;
			p.StartInfo.RedirectStandardOutput = false;
			p.Start();
			// Disposing releases only the Process component, and the mail client keeps running.
			p.Dispose();
		}
	}

}
