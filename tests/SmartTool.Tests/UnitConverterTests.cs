using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace SmartTool.Tests
{
    /// <summary>
    /// The unit converter, driven from the home page as a user would: open Unit Converter and a
    /// category card, pick the unit, type the value and read the rows (unit name, value).
    /// </summary>
    public class UnitConverterTests : HostTest
    {
        // expected: "Unit name=shown value" pairs, compared as one string so a failure shows them all.
        [Theory]
        [InlineData("Length", "Kilometre", "1", "Metre=1000;Mile=0.62137;Centimetre=100000")]
        [InlineData("Temperature", "Celsius", "100", "Fahrenheit=212;Kelvin=373.15")]
        [InlineData("Area", "Hectare", "1", "Square Metre=10000;Acre=2.47105")]
        [InlineData("Volume", "US Gallon", "1", "Litre=3.78541;UK Gallon=0.83267")]
        [InlineData("Time", "Day", "1", "Hour=24;Second=86400")]
        [InlineData("Weight", "Kilogram", "1", "Gram=1000;Pound=2.20462")]
        [InlineData("Computer Data Storage", "Kilobyte (KB)", "1", "Byte=1024;Bit=8192")]
        [InlineData("Angle", "Degree", "180", "Radian=3.14159;Gradian=200")]
        [InlineData("Speed", "Kilometre per Hour", "100", "Metre per Second=27.77778;Mile per Hour=62.13712")]
        [InlineData("Pressure", "Atmosphere", "1", "Kilopascal=101.325;Bar=1.01325;Pound per Square Inch=14.69595")]
        [InlineData("Number", "Decimal", "255", "Binary=11111111;Octal=377;Hexadecimal=FF;Base 3=100110")]
        [InlineData("Number", "Hexadecimal", "FF", "Decimal=255;Binary=11111111")]
        public void Converts(string card, string unit, string value, string expected)
        {
            var rows = Open(card, unit, value);

            var actual = string.Join(";", expected.Split(';')
                .Select(pair => pair.Split('=')[0])
                .Select(name => name + "=" + rows.Single(row => row[0] == name)[1]));
            Assert.Equal(expected, actual);
        }

        [Theory]
        [InlineData("Length", "Kilometre", "abc")]
        [InlineData("Number", "Decimal", "99999999999999999999")]
        public void BadValueLeavesRowsAsTheyWere(string card, string unit, string value)
        {
            var before = Open(card, unit, "12");

            App.Do("type txtValue " + value);

            Assert.Equal(before, App.Rows("listview"));
        }

        private IList<string[]> Open(string card, string unit, string value)
        {
            App.Do("tap Unit Converter");
            App.Do("tap " + card);
            App.Do("set picker " + unit);
            App.Do("type txtValue " + value);
            return App.Rows("listview");
        }
    }
}
