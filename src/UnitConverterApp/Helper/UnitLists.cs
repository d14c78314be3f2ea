using System;

namespace UnitConverterApp.Helper
{
    // One list per ConvertHome category. Each unit's factor is how many base units one of it is;
    // the base unit is named on each class. Imperial and US factors are the exact definitions.

    /// <summary>Base unit: metre.</summary>
    public class LengthList : BaseList
    {
        public LengthList()
        {
            Add("Millimetre", 0.001);
            Add("Centimetre", 0.01);
            Add("Metre", 1);
            Add("Kilometre", 1000);
            Add("Inch", 0.0254);
            Add("Foot", 0.3048);
            Add("Yard", 0.9144);
            Add("Mile", 1609.344);
            Add("Nautical Mile", 1852);
        }
    }

    /// <summary>Base unit: kelvin; Celsius and Fahrenheit also need an offset.</summary>
    public class TemperatureList : BaseList
    {
        public TemperatureList()
        {
            Add("Celsius", 1, 273.15);
            Add("Fahrenheit", 5.0 / 9.0, 459.67);
            Add("Kelvin", 1);
        }
    }

    /// <summary>Base unit: square metre.</summary>
    public class AreaList : BaseList
    {
        public AreaList()
        {
            Add("Square Millimetre", 0.000001);
            Add("Square Centimetre", 0.0001);
            Add("Square Metre", 1);
            Add("Hectare", 10000);
            Add("Square Kilometre", 1000000);
            Add("Square Inch", 0.00064516);
            Add("Square Foot", 0.09290304);
            Add("Square Yard", 0.83612736);
            Add("Acre", 4046.8564224);
            Add("Square Mile", 2589988.110336);
        }
    }

    /// <summary>Base unit: litre.</summary>
    public class VolumeList : BaseList
    {
        public VolumeList()
        {
            Add("Millilitre", 0.001);
            Add("Litre", 1);
            Add("Cubic Metre", 1000);
            Add("Cubic Inch", 0.016387064);
            Add("Cubic Foot", 28.316846592);
            Add("US Fluid Ounce", 0.0295735295625);
            Add("US Pint", 0.473176473);
            Add("US Quart", 0.946352946);
            Add("US Gallon", 3.785411784);
            Add("UK Fluid Ounce", 0.0284130625);
            Add("UK Pint", 0.56826125);
            Add("UK Gallon", 4.54609);
        }
    }

    /// <summary>Base unit: second. A year is 365 days.</summary>
    public class TimeList : BaseList
    {
        public TimeList()
        {
            Add("Millisecond", 0.001);
            Add("Second", 1);
            Add("Minute", 60);
            Add("Hour", 3600);
            Add("Day", 86400);
            Add("Week", 604800);
            Add("Year", 31536000);
        }
    }

    /// <summary>Base unit: kilogram.</summary>
    public class WeightList : BaseList
    {
        public WeightList()
        {
            Add("Milligram", 0.000001);
            Add("Gram", 0.001);
            Add("Kilogram", 1);
            Add("Tonne", 1000);
            Add("Ounce", 0.028349523125);
            Add("Pound", 0.45359237);
            Add("Stone", 6.35029318);
            Add("US Ton", 907.18474);
            Add("UK Ton", 1016.0469088);
        }
    }

    /// <summary>Base unit: byte; each larger unit is 1024 of the one before.</summary>
    public class StorageList : BaseList
    {
        public StorageList()
        {
            Add("Bit", 0.125);
            Add("Byte", 1);
            Add("Kilobyte (KB)", 1024);
            Add("Megabyte (MB)", 1024.0 * 1024);
            Add("Gigabyte (GB)", 1024.0 * 1024 * 1024);
            Add("Terabyte (TB)", 1024.0 * 1024 * 1024 * 1024);
        }
    }

    /// <summary>Base unit: degree.</summary>
    public class AngleList : BaseList
    {
        public AngleList()
        {
            Add("Degree", 1);
            Add("Radian", 180 / Math.PI);
            Add("Gradian", 0.9);
            Add("Arcminute", 1.0 / 60);
            Add("Arcsecond", 1.0 / 3600);
        }
    }

    /// <summary>Base unit: metre per second.</summary>
    public class SpeedList : BaseList
    {
        public SpeedList()
        {
            Add("Metre per Second", 1);
            Add("Kilometre per Hour", 1 / 3.6);
            Add("Mile per Hour", 0.44704);
            Add("Knot", 1852.0 / 3600);
            Add("Foot per Second", 0.3048);
        }
    }

    /// <summary>Base unit: pascal.</summary>
    public class PressureList : BaseList
    {
        public PressureList()
        {
            Add("Pascal", 1);
            Add("Kilopascal", 1000);
            Add("Bar", 100000);
            Add("Atmosphere", 101325);
            Add("Pound per Square Inch", 6894.757293168361);
            Add("Millimetre of Mercury", 133.322387415);
        }
    }
}
