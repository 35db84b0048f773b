/*
 * Provides attached properties that mirror a TextBox's Text or a PasswordBox's Password into a
 * bindable Content string and back. Setting Attach to true subscribes the control's change event,
 * whose handler copies the control's value into Content, and a change to Content writes the value
 * back to the control. An IsUpdating flag on each control marks writes that come from the control
 * itself so they are not written back. Any control that is not a TextBox is handled as a
 * PasswordBox.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace GARTAREL.View.Management.Control
{
  public static class LabelEditHelper
  {
    #region Dependency properties

    // Content
    public static readonly DependencyProperty ContentProperty = DependencyProperty.RegisterAttached(
        "Content",
        typeof(string),
        typeof(LabelEditHelper),
        new FrameworkPropertyMetadata(string.Empty, OnContentPropertyChanged));

    public static string GetContent(DependencyObject dp)
    {
      return (string)dp.GetValue(ContentProperty);
    }

    public static void SetContent(DependencyObject dp, string value)
    {
      dp.SetValue(ContentProperty, value);
    }

    // Attach
    public static readonly DependencyProperty AttachProperty = DependencyProperty.RegisterAttached(
        "Attach",
        typeof(bool),
        typeof(LabelEditHelper),
        new PropertyMetadata(false, Attach));

    public static void SetAttach(DependencyObject dp, bool value)
    {
      dp.SetValue(AttachProperty, value);
    }

    public static bool GetAttach(DependencyObject dp)
    {
      return (bool)dp.GetValue(AttachProperty);
    }

    // EditorType
    public static readonly DependencyProperty EditorTypeProperty = DependencyProperty.RegisterAttached(
        "EditorType",
        typeof(Type),
        typeof(LabelEditHelper),
        new PropertyMetadata(typeof(TextBox)));

    public static void SetEditorType(DependencyObject dp,Type value)
    {
      dp.SetValue(EditorTypeProperty, value);
    }

    public static Type GetEditorType(DependencyObject dp)
    {
      return (Type)dp.GetValue(EditorTypeProperty);
    }

    #endregion

    #region Private dependency properties

    // IsUpdating
    private static readonly DependencyProperty IsUpdatingProperty =
        DependencyProperty.RegisterAttached("IsUpdating",
                                            typeof(bool),
                                            typeof(LabelEditHelper));

    /// <summary>
    /// Defaults to false, because the property is registered without metadata.
    /// </summary>
    private static bool GetIsUpdating(DependencyObject dp)
    {
      return (bool)dp.GetValue(IsUpdatingProperty);
    }

    private static void SetIsUpdating(DependencyObject dp, bool value)
    {
      dp.SetValue(IsUpdatingProperty, value);
    }

    #endregion

    #region Callbacks

    private static void OnContentPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
    {
      if (sender is TextBox)
      {
        OnTextBoxPropertyChanged(sender, e);
      }
      else
      {
        OnPasswordPropertyChanged(sender, e);
      }
    }

    /// <summary>
    /// Removing the handler before the write and adding it again afterwards keeps the Password
    /// assignment from raising PasswordChanged and echoing back into Content; it also leaves the
    /// box subscribed exactly once after any Content change, whether or not Attach was set.
    /// </summary>
    private static void OnPasswordPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
    {
      PasswordBox passwordContainer = sender as PasswordBox;
      passwordContainer.PasswordChanged -= PasswordChanged;

      if (!GetIsUpdating(passwordContainer))
      {
        passwordContainer.Password = (string)e.NewValue;
      }

      passwordContainer.PasswordChanged += PasswordChanged;
    }

    /// <summary>
    /// When IsUpdating is set, the change came from the box's own TextChanged, so the text is left
    /// as it is; the handler is detached around the write, so setting Text does not loop back into
    /// Content.
    /// </summary>
    private static void OnTextBoxPropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
    {
      TextBox textContainer = sender as TextBox;
      textContainer.TextChanged -= TextChanged;

      if (!GetIsUpdating(textContainer))
      {
        textContainer.Text = (string)e.NewValue;
      }

      textContainer.TextChanged += TextChanged;
    }

    private static void Attach(DependencyObject sender, DependencyPropertyChangedEventArgs e)
    {
      if (sender is TextBox)
      {
        AttachText(sender,e);
      }
      else
      {
        AttachPassword(sender, e);
      }
    }

    private static void AttachPassword(DependencyObject sender, DependencyPropertyChangedEventArgs e)
    {
      var passwordContainer = sender as PasswordBox;
      if (passwordContainer == null)
      {
        return;
      }

      // Uses the old and new values, so switching Attach from true to false removes the one
      // subscription. Setting it to true twice adds nothing, because WPF raises no change callback
      // for an equal value.
      if ((bool)e.OldValue)
      {
        passwordContainer.PasswordChanged -= PasswordChanged;
      }

      if ((bool)e.NewValue)
      {
        passwordContainer.PasswordChanged += PasswordChanged;
      }
    }

    private static void AttachText(DependencyObject sender, DependencyPropertyChangedEventArgs e)
    {
      var textContainer = sender as TextBox;
      if (textContainer == null)
      {
        return;
      }

      if ((bool)e.OldValue)
      {
        textContainer.TextChanged -= TextChanged;
      }

      if ((bool)e.NewValue)
      {
        textContainer.TextChanged += TextChanged;
      }
    }

    #endregion

    #region Event handler

    /// <summary>
    /// IsUpdating brackets the SetContent call, so OnPasswordPropertyChanged sees the flag and does
    /// not assign Password back into the box during its own change event.
    /// </summary>
    private static void PasswordChanged(object sender, RoutedEventArgs e)
    {
      var passwordContainer = sender as PasswordBox;

      SetIsUpdating(passwordContainer, true);
      SetContent(passwordContainer, passwordContainer.Password);
      SetIsUpdating(passwordContainer, false);
    }

    /// <summary>
    /// Same bracketing as PasswordChanged, applied to Text.
    /// </summary>
    private static void TextChanged(object sender, RoutedEventArgs e)
    {
      var textContainer = sender as TextBox;
      
      SetIsUpdating(textContainer, true);
      SetContent(textContainer, textContainer.Text);
      SetIsUpdating(textContainer, false);
    }

    #endregion
  }
}
