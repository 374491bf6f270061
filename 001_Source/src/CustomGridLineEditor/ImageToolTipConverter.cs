/*
 * Turns any non-null bound value into a styled tooltip showing the fixed no-color text from
 * application resources; null gives no tooltip, and converting back throws.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

namespace CustomGridLineEditor
{
	class ImageToolTipConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			// What the value holds is ignored; only whether it is null matters, and each call
			// builds a new ToolTip.
			if(value != null)
			{
				var toolTip = new ToolTip();
				toolTip.Style = (Style) Application.Current.FindResource("CustomToolTipStyle");
				toolTip.Content = Application.Current.FindResource("Edit_ToolTip_NoColor");
				return toolTip;
			}
			return null;
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			throw new NotSupportedException();
		}
	}
}
