/*
 * Wraps a labelled combo box and exposes its parts as dependency properties, so markup can bind
 * the item template, the label text and the required flag. The constructor publishes the inner
 * cmbContent through the read-only Combo property. Selection changes from the inner combo are
 * relayed to subscribers of SelectionChanged, but only once the control is loaded.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;

namespace GARTAREL.View.Management.Control
{
    /// <summary>
    /// Interaction logic for LabelComboRequire.xaml
    /// </summary>
    public partial class LabelComboRequire : UserControl
    {
        public static readonly DependencyProperty ContentItemTemplateProperty =
            DependencyProperty.Register("ContentItemTemplate", typeof(DataTemplate), typeof(LabelComboRequire), new PropertyMetadata(null));

        public static readonly DependencyProperty LabelProperty =
            DependencyProperty.Register("Label", typeof(string), typeof(LabelComboRequire), new PropertyMetadata(""));

        public static readonly DependencyProperty ComboProperty =
            DependencyProperty.Register("Combo", typeof(ComboBox), typeof(LabelComboRequire), new PropertyMetadata(null));

        /// <summary>
        /// Defaults to true, so the field counts as required unless markup sets it to false.
        /// </summary>
        public static readonly DependencyProperty RequiredProperty =
            DependencyProperty.Register("Required", typeof(bool), typeof(LabelComboRequire), new PropertyMetadata(true));

        private EventHandler<SelectionChangedEventArgs> selectionChanged;

        public LabelComboRequire()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates cmbContent; before that call the
            // field is still null.
            Combo = cmbContent;
        }

        public DataTemplate ContentItemTemplate
        {
            get { return (DataTemplate)GetValue(ContentItemTemplateProperty); }
            set { SetValue(ContentItemTemplateProperty, value); }
        }

        public string Label
        {
            get { return (string)GetValue(LabelProperty); }
            set { SetValue(LabelProperty, value); }
        }

        public ComboBox Combo
        {
            get { return (ComboBox)GetValue(ComboProperty); }
            private set { SetValue(ComboProperty, value); }
        }

        public bool Required
        {
            get { return (bool)GetValue(RequiredProperty); }
            set { SetValue(RequiredProperty, value); }
        }

        public event EventHandler<SelectionChangedEventArgs> SelectionChanged
        {
            // Synchronized locks on this instance, so concurrent add and remove calls cannot lose
            // a handler while the delegate is being recombined.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                selectionChanged += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                selectionChanged -= value;
            }
        }

        private void Combo_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Changes raised before the control is loaded are dropped. When a change is forwarded,
            // the inner combo's sender and arguments are passed through unchanged rather than this
            // control.
            if (selectionChanged != null && IsLoaded)
            {
                selectionChanged(sender, e);
            }
        }
    }
}
