/**

  @file VideoButton.cs

  @brief Defines the UI functionality of the Video Buttons

  @details Contains Content, Checked, Rollover, Hit and RolloverChecked, CheckedHit images for the Video call window buttons. 
			This class provide the UI level functionality of these video button such Mute video, View Self Video, Smaller video.

			Each video button contains 6 images (Content, Checked, Rollover, Hit and RolloverChecked, CheckedHit) and a checkbox.
			This class override the default CheckBox class in Windows Present Foundation which define buttons as primitive even if used as default toggle buttons using controller.

			Different Plugins has to implement their own logic to toggling image swap of this custom toggle button.

*/
using System;
using System.Windows;
using System.Windows.Controls;

namespace Shared.Templates.Control{
  /// <summary>
  /// Checkbox that carries six per-state image URIs and a toggle flag as attached properties. The
  /// templates read them to swap images.
  /// </summary>
  public class VideoButton:CheckBox
  {
		/// <summary>
		/// Brings permanent image for the video button toggle in Active state
		/// </summary>
		public static readonly DependencyProperty ContentImageVBProperty = DependencyProperty.RegisterAttached("ContentImageVB", typeof(Uri), typeof(CheckBox));

		/// <summary>
		/// Brings the image toggle when video button(Attribute) is in Toggle mode (Checked)
		/// </summary>
		public static readonly DependencyProperty CheckedImageVBProperty = DependencyProperty.RegisterAttached("CheckedImageVB", typeof(Uri), typeof(CheckBox));

		/// <summary>
		/// Brings the image when video button(Attribute) in rollover
		/// </summary>
		public static readonly DependencyProperty RolloverImageVBProperty = DependencyProperty.RegisterAttached("RolloverImageVB", typeof(Uri), typeof(CheckBox));

		/// <summary>
		/// Brings the image when a video button(Attribute) hits (mouse click on) 
		/// </summary>
		public static readonly DependencyProperty HitImageVBProperty = DependencyProperty.RegisterAttached("HitImageVB", typeof(Uri), typeof(CheckBox));

		/// <summary>
		/// Brings the image when a video button(Attribute) in checked mode and in rollover
		/// </summary>
		public static readonly DependencyProperty RolloverCheckedImageVBProperty = DependencyProperty.RegisterAttached("RolloverCheckedImageVB", typeof(Uri), typeof(CheckBox));

		/// <summary>
		/// Brings the image when the video button is in checked mode (Aceent and toggled) and hit (mouse click)
		/// </summary>
		public static readonly DependencyProperty CheckedHitImageVBProperty = DependencyProperty.RegisterAttached("CheckedHitImageVB", typeof(Uri), typeof(CheckBox));

		/// <summary>
		/// Used to override the default Toggle mode which implement the default central of the buttons.
		/// </summary>
		public static readonly DependencyProperty IsToggleButtonVBProperty = DependencyProperty.RegisterAttached("IsToggleButtonVB", typeof(bool), typeof(CheckBox), new PropertyMetadata(true));		

		public static Uri GetContentImageVB(DependencyObject obj)
		{
			// Returns null when unset, because Uri has no default value.
			return obj.GetValue(ContentImageVBProperty) as Uri;
		}

		public static void SetContentImageVB(DependencyObject obj, Uri value)
		{
			obj.SetValue(ContentImageVBProperty, value);
		}
		
		public static Uri GetCheckedImageVB(DependencyObject obj)
		{
			return obj.GetValue(CheckedImageVBProperty) as Uri;
		}

		public static void SetCheckedImageVB(DependencyObject obj, Uri value)
		{
			obj.SetValue(CheckedImageVBProperty, value);
		}

		public static Uri GetRolloverImageVB(DependencyObject obj)
		{
			return obj.GetValue(RolloverImageVBProperty) as Uri;
		}

		public static void SetRolloverImageVB(DependencyObject obj, Uri value)
		{
			obj.SetValue(RolloverImageVBProperty, value);
		}

		public static Uri GetHitImageVB(DependencyObject obj)
		{
			return obj.GetValue(HitImageVBProperty) as Uri;
		}

		public static void SetHitImageVB(DependencyObject obj, Uri value)
		{
			obj.SetValue(HitImageVBProperty, value);
		}

		public static Uri GetRolloverCheckedImageVB(DependencyObject obj)
		{
			return obj.GetValue(RolloverCheckedImageVBProperty) as Uri;
		}

		public static void SetRolloverCheckedImageVB(DependencyObject obj, Uri value)
		{
			obj.SetValue(RolloverCheckedImageVBProperty, value);
		}

		public static Uri GetCheckedHitImageVB(DependencyObject obj)
		{
			return obj.GetValue(CheckedHitImageVBProperty) as Uri;
		}

		public static void SetCheckedHitImageVB(DependencyObject obj, Uri value)
		{
			obj.SetValue(CheckedHitImageVBProperty, value);
		}

		public static bool GetIsToggleButtonVB(DependencyObject obj)
		{
			// The unboxing cast relies on the registered bool type and the true default.
			return (bool) obj.GetValue(IsToggleButtonVBProperty);
		}

		public static void SetIsToggleButtonVB(DependencyObject obj, bool value)
		{
			obj.SetValue(IsToggleButtonVBProperty, value);
		}
  }
}
