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
		}
	}
}
