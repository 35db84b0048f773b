/*
 * Code-behind for a dialog that brings itself to the front once loaded and closes when Escape is
 * pressed.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Forms;

namespace GARTARELBrand.View.Tab
{
    public partial class SelectNumberWindow : System.Windows.Window
    {
        public SelectNumberWindow()
        {
            InitializeComponent();

            this.Loaded += (sender, e)=>{ Activate(); };
        }
        private void Window_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if (e.IsDown && e.Key == Key.Escape)
            {
                Close();
                // Marks the key as handled so it does not keep routing.
                e.Handled = true;
            }
        }
    }
}
