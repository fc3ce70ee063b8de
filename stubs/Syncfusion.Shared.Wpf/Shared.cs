// Stand-in of the Syncfusion WPF shared controls (namespace Syncfusion.Windows.Shared): a text box
// that edits a TimeSpan (TimeSpanEdit) and one that edits a number (UpDown). Value and Text follow
// each other; ValueChanged is called on every change of Value, as the XAML handlers expect.
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.syncfusion.com/wpf", "Syncfusion.Windows.Shared")]
[assembly: XmlnsPrefix("http://schemas.syncfusion.com/wpf", "syncfusion")]

namespace Syncfusion.Windows.Shared
{
    public class TimeSpanEdit : TextBox
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
            "Value", typeof(TimeSpan?), typeof(TimeSpanEdit),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged));

        bool m_syncing;

        public TimeSpan? Value
        {
            get { return (TimeSpan?)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        public event PropertyChangedCallback ValueChanged;

        static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            TimeSpanEdit edit = (TimeSpanEdit)d;
            if (!edit.m_syncing)
            {
                edit.m_syncing = true;
                edit.Text = edit.Value.HasValue ? edit.Value.Value.ToString() : string.Empty;
                edit.m_syncing = false;
            }
            if (edit.ValueChanged != null)
                edit.ValueChanged(d, e);
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            if (m_syncing)
                return;
            TimeSpan parsed;
            m_syncing = true;
            if (string.IsNullOrEmpty(Text))
                Value = null;
            else if (TimeSpan.TryParse(Text, CultureInfo.InvariantCulture, out parsed))
                Value = parsed;
            m_syncing = false;
        }
    }

    public class UpDown : TextBox
    {
        public static readonly DependencyProperty ValueProperty = DependencyProperty.Register(
            "Value", typeof(double?), typeof(UpDown),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnValueChanged));

        bool m_syncing;

        public double? Value
        {
            get { return (double?)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }

        public event PropertyChangedCallback ValueChanged;

        static void OnValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            UpDown upDown = (UpDown)d;
            if (!upDown.m_syncing)
            {
                upDown.m_syncing = true;
                upDown.Text = upDown.Value.HasValue ? upDown.Value.Value.ToString(CultureInfo.CurrentCulture) : string.Empty;
                upDown.m_syncing = false;
            }
            if (upDown.ValueChanged != null)
                upDown.ValueChanged(d, e);
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            base.OnTextChanged(e);
            if (m_syncing)
                return;
            double parsed;
            m_syncing = true;
            if (string.IsNullOrEmpty(Text))
                Value = null;
            else if (double.TryParse(Text, NumberStyles.Float, CultureInfo.CurrentCulture, out parsed))
                Value = parsed;
            m_syncing = false;
        }
    }
}
