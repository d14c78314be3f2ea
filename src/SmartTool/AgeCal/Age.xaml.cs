/*
 * Works out the time between a start date (birth or anniversary) and an end date chosen on this
 * page, optionally with time of day, and shows it as years, months, days and totals. The
 * constructor sets the picker ranges and copies each picker's date into its text entry, and the
 * DateSelected handlers keep those entries in step. When Show is tapped, DataValidation checks the
 * entry validators, builds start and end DateTime values from the pickers and stores them in the
 * shared data field. Calculate then renders the breakdown, but only when validation returned true.
 * The time toggle sets isTimeIncluded, which ShowHideTime and DataValidation both read.
 */
using SmartTool.Controls;
using System;
using System.Threading.Tasks;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SmartTool.AgeCal
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Age : ContentPage
    {
        /// <summary>
        /// Starts false, so the time pickers are hidden on first display and DataValidation uses
        /// midnight for both dates.
        /// </summary>
        private bool isTimeIncluded = false;

        /// <summary>
        /// DataValidation fills this in and btnShow_Clicked reads it afterwards, so validation must
        /// run before Calculate.
        /// </summary>
        DataPass data = new DataPass();
        public Age()
        {
            InitializeComponent();

            // assign default values to input elements
            datePicker.MinimumDate = DateTime.Now.AddYears(-100);
            datePicker.MaximumDate = DateTime.Now.AddYears(50);
            datePicker.Date = DateTime.Now;
            datePicker.Format = "dd/MM/yyyy";
            // The validator is given the picker control, and its IsValid result is checked in
            // DataValidation.
            entryStartDateValidation.DatePickerCtl = datePicker;
            // Seeds the entry with today's date in the same dd/MM/yyyy layout as the picker's
            // Format.
            this.entryStartDate.Text = convertDateToString(datePicker.Date);



            datePickerE.MinimumDate = DateTime.Now.AddYears(-100);
            datePickerE.MaximumDate = DateTime.Now.AddYears(50);
            datePickerE.Date = DateTime.Now;
            datePickerE.Format = "dd/MM/yyyy";
            entryEndDateValidation.DatePickerCtl = datePickerE;
            this.entryEndDate.Text = convertDateToString(datePickerE.Date);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            this.Title = "Age Calculator";
            // Runs on every appearance so the time controls match isTimeIncluded when the page is
            // shown again.
            ShowHideTime();
        }

        // Show/Hide time input
        private void btnIncludeTime_Toggled(object sender, ToggledEventArgs e)
        {
            isTimeIncluded = e.Value;
            ShowHideTime();
        }

        private void tapDateS_Tapped(object sender, EventArgs e)
        {
            datePicker.Focus();
        }

        private void tapTimeS_Tapped(object sender, EventArgs e)
        {
            timePicker.Focus();
        }


        private void tapDateE_Tapped(object sender, EventArgs e)
        {
            datePickerE.Focus();
        }

        private void tapTimeE_Tapped(object sender, EventArgs e)
        {
            timePickerE.Focus();
        }


        private void ShowHideTime()
        {
            if (isTimeIncluded == true)
            {
                timePickerE.IsVisible = true;
                timePickerEimg.IsVisible = true;
                timePicker.IsVisible = true;
                timePickerimg.IsVisible = true;
            }
            else
            {
                timePickerE.IsVisible = false;
                timePickerEimg.IsVisible = false;
                timePicker.IsVisible = false;
                timePickerimg.IsVisible = false;
            }
        }

        private async Task<bool> DataValidation()
        {
            bool flg = true;

            // Both checks run even if the first fails, so two alerts may appear in turn and focus
            // ends on the end-date entry.
            if (!entryStartDateValidation.IsValid)
            {
                await DisplayAlert("Error", "Invalid Birth/Anniversary Date ! You may use Calendar icon to select date.  ", "Ok");
                entryStartDate.Focus();
                flg = false;
            }

            if (!entryEndDateValidation.IsValid)
            {
                await DisplayAlert("Error", "Invalid Date or format! You may use Calendar icon to select date.", "Ok");
                entryEndDate.Focus();
                flg = false;
            }

 
            DateTime SD;
            DateTime ED;
            // The dates come from the pickers, not from the entry text; without time both values
            // sit at midnight.
            if (isTimeIncluded)
            {
                SD = new DateTime(datePicker.Date.Year, datePicker.Date.Month, datePicker.Date.Day, timePicker.Time.Hours, timePicker.Time.Minutes, timePicker.Time.Seconds);
                ED = new DateTime(datePickerE.Date.Year, datePickerE.Date.Month, datePickerE.Date.Day, timePickerE.Time.Hours, timePickerE.Time.Minutes, timePickerE.Time.Seconds);
            }
            else
            {
                SD = new DateTime(datePicker.Date.Year, datePicker.Date.Month, datePicker.Date.Day);
                ED = new DateTime(datePickerE.Date.Year, datePickerE.Date.Month, datePickerE.Date.Day);
            }


            // Fails only when the start is later than the end; equal values pass.
            if (DateTime.Compare(SD, ED) >= 1)
            {
                MessageCtl.Show("DOB/anniversary date can not greater than today date.", "Error");
                flg = false;
            }

            // Counts calendar years and then drops one if the anniversary has not been reached,
            // e.g. 2000-06-15 to 2024-06-14 gives 24, and 2024-06-14 minus 24 years is 2000-06-14,
            // which is earlier than the start, so the result is 23.
            int Years = ED.Year - SD.Year;
            if (SD > ED.AddYears(-Years))
            {
                Years--;
            }

            data.StartDate = SD;
            data.EndDate = ED;
            data.isTimeIncluded = isTimeIncluded;
            data.Age = Years;

            return flg;
        }

        private async void btnShow_Clicked(object sender, EventArgs e)
        {
            // Calculate runs only when validation succeeded.
            if (await DataValidation() == false)
            {
                return;
            }

            this.Calculate(data.StartDate, data.EndDate, data.isTimeIncluded);

        }

        /// <summary>
        /// Steps forward one month at a time from start plus the whole years until it passes the
        /// end, e.g. 2000-01-10 to 2024-03-15 with 24 years reaches 02-10, 03-10, then 04-10, which
        /// is past the end, so the result is 2.
        /// </summary>
        private int GetMonths(DateTime startDate, DateTime endDate, int year)
        {
            int Months = 0;
            DateTime compareDate = startDate.AddYears(year);
            while (compareDate <= endDate)
            {
                compareDate = compareDate.AddMonths(1);
                Months++;
            }

            // The loop counts one step past endDate, so one is taken back; zero stays zero.
            if (Months > 0)
            {
                Months--;
            }



            return Months;
        }

        private void datePickerE_DateSelected(object sender, DateChangedEventArgs e)
        {
            entryEndDate.Text = convertDateToString(e.NewDate);
        }

        /// <summary>
        /// Zero-pads day and month by hand, e.g. 5 March 2024 becomes "05/03/2024".
        /// </summary>
        private string convertDateToString(DateTime dt)
        {

            string dd = "";
            if (dt.Day < 10)
            {
                dd = string.Format("0{0}/", dt.Day);
            }
            else
            {
                dd = string.Format("{0}/", dt.Day);
            }

            if (dt.Month < 10)
            {
                dd = string.Format("{0}0{1}/", dd, dt.Month);
            }
            else
            {
                dd = string.Format("{0}{1}/", dd, dt.Month);
            }

            dd = string.Format("{0}{1}", dd, dt.Year);

            return dd;
        }

        private void datePicker_DateSelected(object sender, DateChangedEventArgs e)
        {
            entryStartDate.Text = convertDateToString(e.NewDate);
        }

        private void Calculate(DateTime startDate, DateTime endDate, bool isTimeIncluded)
        {
            // The full span that feeds the day, hour, minute and second totals.
            TimeSpan ts = endDate.Subtract(startDate);

            int years = endDate.Year - startDate.Year;
            if (startDate > endDate.AddYears(-years))
            {
                years--;
            }

            this.lblYear.Text = string.Format("{0} ", years);
            // Days and hours show two decimals, while minutes and seconds are printed unformatted.
            this.lblDay.Text = string.Format("{0:0.00} ", ts.TotalDays);
            this.lblHours.Text = string.Format("{0:0.00} ", ts.TotalHours);
            this.lblMin.Text = string.Format("{0} ", ts.TotalMinutes);
            this.lblsec.Text = string.Format("{0} ", ts.TotalSeconds);

            int months = GetMonths(startDate, endDate, years);
            this.lblAgeMonth.Text = months.ToString();
            // Zero and one both use the singular label.
            if (months > 1)
            {
                this.lblAgeMonthText.Text = "Months";
            }
            else
            {
                this.lblAgeMonthText.Text = "Month";
            }

            // The remainder left after adding the whole years and months to the start, e.g.
            // 2024-03-10 to 2024-03-15 gives 5 days.
            TimeSpan d = endDate - startDate.AddYears(years).AddMonths(months);
            lblAgeYear.Text = years.ToString();
            if (years > 1)
            {
                lblAgeYearText.Text = "Years";
            }
            else
            {
                lblAgeYearText.Text = "Year";
            }

            lblAgeDays.Text = d.Days.ToString();
            if (d.Days > 1)
            {
                lblAgeDaysText.Text = "Days";
            }
            else
            {
                lblAgeDaysText.Text = "Day";
            }

            // Hours and minutes are shown only with time; otherwise they are blanked so no values
            // from an earlier run remain.
            if (isTimeIncluded)
            {
                lblAgeHours.Text = d.Hours.ToString();
                if (d.Hours > 1)
                {
                    lblAgeHoursText.Text = "hours";
                }
                else
                {
                    lblAgeHoursText.Text = "Hour";
                }

                lblAgeMin.Text = d.Minutes.ToString();
                if (d.Minutes > 1)
                {
                    lblAgeMinText.Text = "Minutes";
                }
                else
                {
                    lblAgeMinText.Text = "Minute";
                }

            }
            else
            {
                lblAgeHours.Text = "";
                lblAgeHoursText.Text = "";
                lblAgeMin.Text = "";
                lblAgeMinText.Text = "";
            }


        }
    }
}
