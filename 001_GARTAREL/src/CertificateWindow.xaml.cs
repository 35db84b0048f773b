/*
 * Code-behind for a window whose constructor only loads its XAML content.
 */
using System.Windows;
using System.Windows.Controls;


namespace GARTAREL
{
    public partial class CertificateWindow : Window
    {
        public CertificateWindow()
        {
            InitializeComponent();
        }
    }
}
