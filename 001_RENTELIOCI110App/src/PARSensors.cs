using System.Timers;
using System.Windows.Forms;

namespace RENTELIO.CI110.App
{
	public partial class PARSensors : UserControl
	{
		/// <summary>
		/// The value labels are public fields, and this class never updates them.
		/// </summary>
		public PARSensors()
		{
			InitializeComponent();
			// Mono draws no text in a label lower than one line of its font, as these are; each
			// gets at least that height.
			foreach (Label lLabel in Controls)
			{
				lLabel.Height = System.Math.Max(lLabel.Height, lLabel.PreferredHeight);
			}
		}
	}
}
