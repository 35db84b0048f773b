using System;
using System.Globalization;
using System.Windows.Data;
using GARTAREL.Extension;

namespace GARTAREL.View.CallHistory
{
	/// <summary>
	/// The header of a call history group: the CallHistory_Group_* string of its CallHistoryGrouping.
	/// </summary>
	public class CallHistoryGroupingConverter : IValueConverter
	{
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return ("CallHistory_Group_" + value).getLocalizedMessage() ?? value;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			throw new NotImplementedException();
		}
	}
}
