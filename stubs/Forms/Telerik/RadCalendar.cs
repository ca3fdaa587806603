// Stand-in for Telerik UI for Xamarin's calendar (Telerik.XamarinForms.Input.RadCalendar,
// IAppointment, Telerik.XamarinForms.Common.ValueChangedEventArgs<T>): a plain Xamarin.Forms View
// holding the displayed date, the selected date and the appointments, raising DisplayDateChanged
// and SelectionChanged when they change. It draws nothing.
using System;
using System.Collections.Generic;
using Telerik.XamarinForms.Common;
using Xamarin.Forms;

namespace Telerik.XamarinForms.Common
{
	public class ValueChangedEventArgs<T> : EventArgs
	{
		public ValueChangedEventArgs(T previousValue, T newValue)
		{
			PreviousValue = previousValue;
			NewValue = newValue;
		}

		public T PreviousValue { get; }
		public T NewValue { get; }
	}
}

namespace Telerik.XamarinForms.Input
{
	public interface IAppointment
	{
		DateTime StartDate { get; }
		DateTime EndDate { get; }
		string Title { get; }
	}

	public class RadCalendar : View
	{
		public static readonly BindableProperty DisplayDateProperty = BindableProperty.Create(
			nameof(DisplayDate), typeof(DateTime), typeof(RadCalendar), DateTime.Today,
			propertyChanged: (b, o, n) => ((RadCalendar)b).DisplayDateChanged?.Invoke(b, new ValueChangedEventArgs<object>(o, n)));

		public static readonly BindableProperty SelectedDateProperty = BindableProperty.Create(
			nameof(SelectedDate), typeof(DateTime?), typeof(RadCalendar), null,
			propertyChanged: (b, o, n) => ((RadCalendar)b).SelectionChanged?.Invoke(b, new ValueChangedEventArgs<object>(o, n)));

		public static readonly BindableProperty AppointmentsSourceProperty = BindableProperty.Create(
			nameof(AppointmentsSource), typeof(IEnumerable<IAppointment>), typeof(RadCalendar), null);

		public event EventHandler<ValueChangedEventArgs<object>> DisplayDateChanged;
		public event EventHandler<ValueChangedEventArgs<object>> SelectionChanged;

		public DateTime DisplayDate
		{
			get { return (DateTime)GetValue(DisplayDateProperty); }
			set { SetValue(DisplayDateProperty, value); }
		}

		public DateTime? SelectedDate
		{
			get { return (DateTime?)GetValue(SelectedDateProperty); }
			set { SetValue(SelectedDateProperty, value); }
		}

		public IEnumerable<IAppointment> AppointmentsSource
		{
			get { return (IEnumerable<IAppointment>)GetValue(AppointmentsSourceProperty); }
			set { SetValue(AppointmentsSourceProperty, value); }
		}
	}
}
