using System.Windows;
using System.Windows.Controls;
using SVGImage.SVG;

namespace VelraTix.Controls.Referrals
{
	/// <summary>
	/// Interaction logic for Radio.xaml
	/// </summary>
	public partial class Radio : UserControl
	{
		/// <summary>
		/// Options and their images are declared in the XAML.
		/// </summary>
		public Radio()
		{
			InitializeComponent();
		}
	}
}
