/*
 * Plain mutable holder for a date range, a time-included flag and an integer age.
 */
using System;

namespace SmartTool.AgeCal
{
    public class DataPass
    {
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public Boolean isTimeIncluded { get; set; }
        public int Age { get; set; }
    }
}
