/*
 * Builds the about dialog, then overwrites the designer's placeholder version text with the
 * executing assembly's version.
 */
using System.Reflection;
using System.Windows.Forms;

namespace VGM_Player
{
	public partial class AboutDialog : Form
	{
		public AboutDialog()
		{
			InitializeComponent();
			VersionLabel.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version.ToString();
		}
	}
}
