/*
 * Validates dd/mm/yyyy text typed into an Entry and mirrors each valid date into a linked
 * DatePicker. Every text change is matched against a pattern and then checked by building a
 * DateTime; invalid text turns red and text is cut to ten characters. Losing focus parses the text
 * again and rewrites it zero-padded. DatePickerCtl should be set before editing, since both checks
 * write to it.
 */
using System;
using System.Text.RegularExpressions;
using Xamarin.Forms;

namespace SmartTool.Controls
{
    class DateValidationBehavior : Behavior<Entry>
    {
        /// <summary>
        /// Allows day 01-31, month 01-12 and years 1900-2099; the separator class also admits '-'
        /// and '|', which checkDateValidity then rejects because it splits only on '/'.
        /// </summary>
        const string dateRegex = @"^(0[1-9]|[12][0-9]|3[01])[-|\/](0[1-9]|1[012])[-|\/](19|20)\d\d$";
        bool isValid;
        DatePicker dtCtl;
        public bool IsValid => isValid;

        public DatePicker DatePickerCtl
        {
            set
            {
                dtCtl = value;
            }
        }
        protected override void OnAttachedTo(Entry bindable)
        {
            bindable.TextChanged += HandleTextChanged;
            bindable.Unfocused += Bindable_Unfocused;
            base.OnAttachedTo(bindable);
        }

        private void Bindable_Unfocused(object sender, FocusEventArgs e)
        {
            try
            {
                string[] sp = (sender as Entry).Text.Split(new char[] { '/' });
                // Parts are read as day/month/year, so "5/3/2021" becomes 5 March 2021; any parse
                // or range failure throws and is swallowed, leaving the text and isValid as they
                // were.
                DateTime dt = new DateTime(Int32.Parse(sp[2]), Int32.Parse(sp[1]), Int32.Parse(sp[0]));

                dtCtl.Date = dt;

                // Rebuilds the text with two-digit day and month, e.g. 5 March 2021 becomes
                // "05/03/2021".
                string sdt="";
                if (dtCtl.Date.Day <10)
                {
                    sdt = string.Format("0{0}/", dtCtl.Date.Day);
                }
                else
                {
                    sdt = string.Format("{0}/", dtCtl.Date.Day);
                }
                if (dt.Month < 10)
                {
                    sdt = string.Format("{0}0{1}/", sdt, dtCtl.Date.Month);
                }
                else
                {
                    sdt = string.Format("{0}{1}/", sdt, dtCtl.Date.Month);
                }
                sdt = string.Format("{0}{1}", sdt, dtCtl.Date.Year);
                (sender as Entry).Text = sdt;
                isValid = true;
            }
            catch (Exception)
            {
            }
        }

        void HandleTextChanged(object sender, TextChangedEventArgs e)
        {
            isValid = Regex.IsMatch(e.NewTextValue, dateRegex, RegexOptions.IgnoreCase, TimeSpan.FromMilliseconds(250));
            if (isValid)
            {
                // The pattern alone passes 31/02/2020; building the DateTime rejects such days,
                // and on success it also updates the picker.
                isValid = checkDateValidity(e.NewTextValue);
            }
            ((Entry)sender).TextColor = isValid ? Color.Default : Color.Red;
            // Setting Text here raises TextChanged again with the shortened value.
            if (e.NewTextValue.Length>10)
            {
                (sender as Entry).Text = e.NewTextValue.Substring(0,10);
            }
        }

        protected override void OnDetachingFrom(Entry bindable)
        {
            bindable.TextChanged -= HandleTextChanged;
            bindable.Unfocused -= Bindable_Unfocused;
            base.OnDetachingFrom(bindable);
        }
        /// <summary>
        /// Returns true only if the text splits into three numeric parts forming a real date;
        /// parse, index or range errors, or an unset picker, give false.
        /// </summary>
        private bool checkDateValidity(string dt)
        {
            bool bReturn = false;
            try
            {
                string[] sp = dt.Split(new char[] { '/' });
                DateTime ddt = new DateTime(Int32.Parse(sp[2]), Int32.Parse(sp[1]), Int32.Parse(sp[0]));
                dtCtl.Date = ddt;
                bReturn = true;
            }
            catch (Exception)
            {
                bReturn = false;
            }
            return bReturn;
        }
    }
}
