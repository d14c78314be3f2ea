using System;

namespace UnitConverterApp.Helper
{
    /// <summary>
    /// One unit of a category. The picker shows UnitName; a result row shows UnitName and
    /// BaseValueDisplay, the entered value converted into this unit.
    /// </summary>
    public class UnitData
    {
        public int ID { get; set; }
        public string UnitName { get; set; }
        public string BaseValueDisplay { get; set; }

        /// <summary>
        /// How many base units one of this unit is, after adding Offset (only temperature has
        /// one). For NumberList it is the unit's radix instead.
        /// </summary>
        public double Factor { get; set; }
        public double Offset { get; set; }
    }
}
