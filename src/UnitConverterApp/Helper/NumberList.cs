using System;
using System.Collections.ObjectModel;

namespace UnitConverterApp.Helper
{
    /// <summary>
    /// Number bases for ConvertNumber. The IDs match its digit filter: 1 Decimal, 2 Binary,
    /// 3 Octal, 4 Hexadecimal, and 5 to 9 Base 2 to Base 6. Factor holds the radix.
    /// </summary>
    public class NumberList : BaseList
    {
        const string Digits = "0123456789ABCDEF";

        public NumberList()
        {
            Add("Decimal", 10);
            Add("Binary", 2);
            Add("Octal", 8);
            Add("Hexadecimal", 16);
            Add("Base 2", 2);
            Add("Base 3", 3);
            Add("Base 4", 4);
            Add("Base 5", 5);
            Add("Base 6", 6);
        }

        /// <summary>
        /// Reads value as a whole number in unit's base and writes it in every base; null when
        /// value is empty, has a digit not valid in that base, or does not fit in a long.
        /// </summary>
        public override ObservableCollection<UnitData> GetValueList(string value, UnitData unit)
        {
            if (string.IsNullOrEmpty(value))
            {
                return null;
            }

            var radix = (int)unit.Factor;
            long number = 0;
            foreach (var c in value.ToUpperInvariant())
            {
                var digit = Digits.IndexOf(c);
                if (digit < 0 || digit >= radix)
                {
                    return null;
                }
                try
                {
                    number = checked(number * radix + digit);
                }
                catch (OverflowException)
                {
                    return null;
                }
            }

            var result = new ObservableCollection<UnitData>();
            foreach (var item in GetList())
            {
                result.Add(new UnitData { ID = item.ID, UnitName = item.UnitName, Factor = item.Factor, BaseValueDisplay = ToBase(number, (int)item.Factor) });
            }
            return result;
        }

        static string ToBase(long number, int radix)
        {
            if (number == 0)
            {
                return "0";
            }
            var text = "";
            while (number > 0)
            {
                text = Digits[(int)(number % radix)] + text;
                number /= radix;
            }
            return text;
        }
    }
}
