using System;
using System.Collections.ObjectModel;

namespace UnitConverterApp.Helper
{
    /// <summary>
    /// The units of one category. A value in unit u is (value + u.Offset) * u.Factor base units,
    /// so a category only has to list its units with their factor (and offset).
    /// </summary>
    public abstract class BaseList
    {
        readonly ObservableCollection<UnitData> units = new ObservableCollection<UnitData>();

        /// <summary>
        /// IDs follow the order the units are added in, starting at 1.
        /// </summary>
        protected void Add(string unitName, double factor, double offset = 0)
        {
            units.Add(new UnitData { ID = units.Count + 1, UnitName = unitName, Factor = factor, Offset = offset });
        }

        /// <summary>
        /// The picker's items. GetValueList never changes them.
        /// </summary>
        public ObservableCollection<UnitData> GetList()
        {
            return units;
        }

        /// <summary>
        /// Every unit of the category with value, given in unit, converted into it; null when value
        /// is empty or not a number (parsed in the current culture, as the page shows it).
        /// </summary>
        public virtual ObservableCollection<UnitData> GetValueList(string value, UnitData unit)
        {
            double number;
            if (!double.TryParse(value, out number))
            {
                return null;
            }

            var baseValue = (number + unit.Offset) * unit.Factor;
            var result = new ObservableCollection<UnitData>();
            foreach (var item in units)
            {
                result.Add(new UnitData
                {
                    ID = item.ID,
                    UnitName = item.UnitName,
                    Factor = item.Factor,
                    Offset = item.Offset,
                    BaseValueDisplay = (baseValue / item.Factor - item.Offset).ToString("0.#####")
                });
            }
            return result;
        }

    }
}
