/*
 * Window whose data context is its session; the getter returns null when the context holds any
 * other type.
 */
using System.Windows;
using System.Windows.Controls;
using GARTAREL.Common;
using GARTAREL.Calling;

namespace GARTAREL.Controls
{
    public partial class VideoLayoutWindow : Window
    {
        public VideoLayoutWindow()
        {
            InitializeComponent();
        }

        public Session Session
        {
            get
            {
                return DataContext as Session;
            }
            set
            {
                DataContext = value;
            }
        }
    }
}
