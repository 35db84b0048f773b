/*
 * A TextBox that adds a Label string, a CornerRadius and an IsEmpty flag as dependency properties.
 * IsEmpty is recomputed from the text length on Loaded and on every text change, so bindings and
 * triggers can react when the box is empty.
 */
using System.Windows;
using System.Windows.Controls;

namespace GARTAREL.View.Common
{
  /// <summary>
  /// LabeledTextBox.xaml 的相互作用逻辑
  /// </summary>
  public partial class LabeledTextBox : TextBox
  {
    /// <summary>
    /// The defaults are false, an empty string and 0; IsEmpty starts false even for an empty box
    /// and only becomes accurate once Loaded has run.
    /// </summary>
    public static DependencyProperty IsEmptyProperty = DependencyProperty.Register("IsEmpty", typeof(bool), typeof(LabeledTextBox), new UIPropertyMetadata(false));
    public static DependencyProperty LabelProperty = DependencyProperty.Register("Label", typeof(string), typeof(LabeledTextBox), new UIPropertyMetadata(""));
    public static DependencyProperty CornerRadiusProperty = DependencyProperty.Register("CornerRadius", typeof(int), typeof(LabeledTextBox), new UIPropertyMetadata(0));

    public LabeledTextBox()
    {
      InitializeComponent();
    }

    private void LabeledTextBox_Loaded(object sender, RoutedEventArgs e)
    {
      IsEmpty = 0 == Text.Length;
    }

    private void LabeledTextBox_TextChanged(object sender, TextChangedEventArgs e)
    {
      IsEmpty = 0 == Text.Length;
    }

    public bool IsEmpty
    {
      get { return (bool)GetValue(IsEmptyProperty); }
      set { SetValue(IsEmptyProperty, value); }
    }

    public string Label
    {
      get { return (string)GetValue(LabelProperty); }
      set { SetValue(LabelProperty, value); }
    }

    public int CornerRadius
    {
      get { return (int)GetValue(CornerRadiusProperty); }
      set { SetValue(CornerRadiusProperty, value); }
    }

  }
}
