using System;
using Android.App;
using Android.OS;
using Android.Widget;

namespace MiviLix.Droid
{
    /// <summary>
    /// The platform date picker shown as a dialog fragment; the picked date goes to the action
    /// given to NewInstance.
    /// </summary>
    public class DatePickerFragment : AndroidX.Fragment.App.DialogFragment, DatePickerDialog.IOnDateSetListener
    {
        public static readonly string TAG = "X:" + typeof(DatePickerFragment).Name.ToUpper();

        private Action<DateTime> _dateSelectedHandler = delegate { };

        public static DatePickerFragment NewInstance(Action<DateTime> onDateSelected)
        {
            DatePickerFragment frag = new DatePickerFragment();
            frag._dateSelectedHandler = onDateSelected;
            return frag;
        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            DateTime currently = DateTime.Now;
            // The platform picker counts months from 0.
            return new DatePickerDialog(Activity, this, currently.Year, currently.Month - 1, currently.Day);
        }

        public void OnDateSet(DatePicker view, int year, int monthOfYear, int dayOfMonth)
        {
            _dateSelectedHandler(new DateTime(year, monthOfYear + 1, dayOfMonth));
        }
    }
}
