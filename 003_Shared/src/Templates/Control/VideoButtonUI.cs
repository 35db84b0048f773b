/**

  @file VideoButtonUI.cs

  @brief Defines the UI functionality of the Video Buttons

  @details UI has only a Content image of the button. This UI button does not have IsChecked property. i.e. this button is not a toggle button.
	Delete/Recorder button of our video call window is based on this Button.

*/
using System;
using System.Windows;
using System.Windows.Controls;

namespace Shared.Templates.Control{
  /// <summary>
  /// Plain button, not a toggle, that carries image URIs as attached properties for its template.
  /// </summary>
  public class VideoButtonUI : Button
  {
		/// <summary>
		/// Content image of the UI button
		/// </summary>
		public static readonly DependencyProperty ContentImageUIButtonProperty = DependencyProperty.RegisterAttached("ContentImageUIButton", typeof(Uri), typeof(Button));

		/// <summary>
		/// Checked image of the button. Actually this property never used in this UI button.
		/// </summary>
		public static readonly DependencyProperty CheckedImageUIButtonProperty = DependencyProperty.RegisterAttached("CheckedImageUIButton", typeof(Uri), typeof(Button));

		/// <summary>
		/// The rollover image of the UI VideoButtonUI
		/// </summary>
		public static readonly DependencyProperty RolloverImageUIButtonProperty = DependencyProperty.RegisterAttached("RolloverImageUIButton", typeof(Uri), typeof(Button));
		
		public static Uri GetContentImageUIButton(DependencyObject obj)
		{
			// Returns null when no image was set.
			return obj.GetValue(ContentImageUIButtonProperty) as Uri;
		}

		public static void SetContentImageUIButton(DependencyObject obj, Uri value)
		{
			obj.SetValue(ContentImageUIButtonProperty, value);
		}

		public static Uri GetCheckedImageUIButton(DependencyObject obj)
		{
			return obj.GetValue(CheckedImageUIButtonProperty) as Uri;
		}

		public static void SetCheckedImageUIButton(DependencyObject obj, Uri value)
		{
			obj.SetValue(CheckedImageUIButtonProperty, value);
		}

		public static Uri GetRolloverImageUIButton(DependencyObject obj)
		{
			return obj.GetValue(RolloverImageUIButtonProperty) as Uri;
		}

		public static void SetRolloverImageUIButton(DependencyObject obj, Uri value)
		{
			obj.SetValue(RolloverImageUIButtonProperty, value);
		}
	}
}
