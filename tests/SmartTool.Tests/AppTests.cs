/*
 * Drives the app through the host as a user would. App.Do runs one command and returns the page as
 * printed text. The commands used here are show, tap, tilt, heading, set, type and snap. App.Text
 * reads one named element's text. Output holds what was written to standard output, where alerts,
 * opened links, composed mail and "error:" lines appear. Sensor readings come only from the tilt
 * and heading commands. Sizes follow the stub display of 1080 x 1920 pixels at density 2.625.
 */
using System;
using System.IO;
using SkiaSharp;
using SmartTool.Helper;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xunit;

namespace SmartTool.Tests
{
    public class AppTests : HostTest
    {
        [Fact]
        public void HomeShowsTheTwelveTools()
        {
            // The home page prints as a "==" title line followed by one "card:" line per tool, in
            // this order.
            Assert.Equal(string.Join("\n", "== Tool Box", "card: Bubble Leveler", "card: Scale", "card: Compass",
                "card: Unit Converter", "card: Align Objects", "card: Distance", "card: Angle", "card: Age Calculator",
                "card: GST/Tax Calculator", "card: Area", "card: Volume", "card: Measure Angle"), App.Do("show"));
        }

        [Fact]
        public void BubbleLevelerShowsTiltAndPauses()
        {
            App.Do("tap Bubble Leveler");
            // An x reading of 0.5 g shows as 45 on lblX.
            App.Do("tilt 0.5 0 0.866");
            Assert.Equal("45", App.Text("lblX"));
            Assert.Equal("0", App.Text("lblY"));

            // After pause, a new tilt must leave both labels at their earlier values.
            App.Do("tap pause.png");
            App.Do("tilt 0 0.5 0.866");
            Assert.Equal("45", App.Text("lblX"));
            Assert.Equal("0", App.Text("lblY"));
        }

        [Fact]
        public void ScaleIsAsTallAsTheDisplay()
        {
            App.Do("tap Scale");
            // 11.611 is what the host's GetHeight(true) gives for the stub display: 1920 / (160 ×
            // 2.625) ≈ 4.571 in, and × 2.54 ≈ 11.611 cm.
            Assert.Equal(11.611, App.Page.FindByName<Image>("img").HeightRequest, 3);
            Assert.Equal(GetDeviceInfo.GetHeight(true), App.Page.FindByName<Image>("img").HeightRequest);
        }

        [Fact]
        public void CompassTurnsTheDial()
        {
            App.Do("tap Compass");
            App.Do("heading 90");
            Assert.Equal("90 Degree", App.Text("lblx"));
            // The dial image turns against the heading: 90 degrees gives a rotation of -90.
            Assert.Equal(-90, App.Page.FindByName<Image>("imgBack").Rotation);
        }

        [Fact]
        public void AngleShowsTheTilt()
        {
            App.Do("tap Angle");
            App.Do("tilt 0.5 0 0.866");
            // The same reading that gives 45 on the leveler gives 60° here.
            Assert.Equal("60°", App.Text("lblAngle"));
        }

        [Fact]
        public void DistanceFromHeightAndTilt()
        {
            App.Do("tap Distance");
            App.Do("set sldValue 1.4");
            App.Do("tilt 0 0 0.5");
            // With a height of 1.4 and a z reading of 0.5, the distance shown equals the height.
            Assert.Equal("Distance (CA) = 1.4 m", App.Text("lblDistance"));
        }

        [Fact]
        public void AlignObjectsMovesTheLine()
        {
            App.Do("tap Align Objects");
            App.Do("set sldTop 40");
            string file = Path.GetTempFileName();
            // Snap writes the canvas to the file as an image that SKBitmap.Decode can read.
            App.Do("snap canvasView " + file);
            using (var bitmap = SKBitmap.Decode(file))
            {
                // On the middle row, the pixel at 40% of the width is red. The pixel at a quarter
                // of the width is not, so only the moved line is red there.
                Assert.Equal(SKColors.Red, bitmap.GetPixel((int)(bitmap.Width * 0.40), bitmap.Height / 2));
                Assert.NotEqual(SKColors.Red, bitmap.GetPixel((int)(bitmap.Width * 0.25), bitmap.Height / 2));
            }
            File.Delete(file);
        }

        [Fact]
        public void MeasureAngleBetweenTheGuides()
        {
            App.Do("tap Measure Angle");
            App.Do("set sldTop 30");
            App.Do("set sldBottom 40");
            Assert.Equal("110°", App.Text("lblAngle"));
        }

        [Fact]
        public void AgeCalculator()
        {
            App.Do("tap Age Calculator");
            App.Do("type entryStartDate 15/08/2000");
            App.Do("type entryEndDate 10/03/2024");
            App.Do("tap Show");
            // From 15/08/2000, 23 years reach 15/08/2023 and 6 months reach 15/02/2024. February
            // 2024 has 29 days, so 14 days to its end plus 10 give 24.
            Assert.Equal(new[] { "23", "Years", "6", "Months", "24", "Days" }, new[] { App.Text("lblAgeYear"),
                App.Text("lblAgeYearText"), App.Text("lblAgeMonth"), App.Text("lblAgeMonthText"), App.Text("lblAgeDays"),
                App.Text("lblAgeDaysText") });
            // Counted from 2000-08-15 to 2024-03-10 this is 8608 days. The label keeps a trailing
            // space.
            Assert.Equal("8608.00 ", App.Text("lblDay"));

            // 31 February does not exist, so Show raises an alert instead of a result.
            App.Do("type entryStartDate 31/02/2020");
            App.Do("tap Show");
            Assert.Contains("alert: Error: Invalid Birth/Anniversary Date ! ", Output);
        }

        [Fact]
        public void GstFromPriceExcludingGst()
        {
            App.Do("tap GST/Tax Calculator");
            App.Do("tap img18");
            App.Do("type txtPriceExecGST 100");
            // At the 18 slab, 100 before tax gives 18.00 tax and 118.00 in all. The tax is split
            // into 9.00 central and 9.00 state, compared after Trim.
            Assert.Equal(new[] { "18.00", "118.00", "9.00", "9.00" }, new[] { App.Text("txtGSTPercentage"),
                App.Text("txtPriceIncGST"), App.Text("lblGSTInidaCentreVal").Trim(), App.Text("lblGSTInidaStateVal").Trim() });

            App.Do("type txtPercentage abc");
            Assert.Contains("alert: Error: Enter valide tax slab.", Output);
        }

        [Theory]
        [InlineData("txtPriceExecGST", "txtPriceIncGST")]
        [InlineData("txtGSTPercentage", "txtPriceExecGST")]
        [InlineData("txtPriceIncGST", "txtPriceExecGST")]
        public void GstPartialNumberClearsTheOtherBoxes(string box, string other)
        {
            App.Do("tap GST/Tax Calculator");
            App.Do("type txtPriceExecGST 100");
            // A lone "." is a partial number. Tapping a slab must clear the other box.
            // MainLoop.Pump writes "error:" for any exception a posted action or timer throws, and
            // none may appear.
            App.Do("type " + box + " .");
            App.Do("tap img12");
            Assert.Equal("", App.Text(other));
            Assert.DoesNotContain("error:", Output);
        }

        [Fact]
        public void RateOpensTheStorePage()
        {
            App.Do("tap Rate");
            // The trailing "\n" makes the line end right after the package name, which the stub
            // takes from the entry assembly.
            Assert.Contains("open: https://play.google.com/store/apps/details?id=" + AppInfo.PackageName + "\n", Output);
        }

        [Fact]
        public void FeedbackComposesTheMail()
        {
            App.Do("tap Feedback");
            Assert.Contains("mail: to feedback@toolbox.example; subject ToolBox feedback/Suggestion; body Type your feedback/Suggesstion here.", Output);
        }
        [Fact]
        public void BubbleLevelerStopsAtNinety()
        {
            App.Do("tap Bubble Leveler");
            // Readings beyond 1 g show as the 90 and -90 limits.
            App.Do("tilt 2 -2 0");
            Assert.Equal("90", App.Text("lblX"));
            Assert.Equal("-90", App.Text("lblY"));
        }

        [Fact]
        public void AgeCalculatorRulesOnDates()
        {
            App.Do("tap Age Calculator");
            App.Do("type entryStartDate 5/3/2021");
            // A date typed without leading zeros is shown as dd/MM/yyyy.
            Assert.Equal("05/03/2021", App.Text("entryStartDate"));

            App.Do("type entryEndDate 04/03/2021");
            // An end date before the start date shows the message label. Tapping OK removes it
            // from the printed page.
            Assert.Contains("Label lblMessage: DOB/anniversary date can not greater than today date.", App.Do("tap Show"));
            Assert.DoesNotContain("lblMessage", App.Do("tap OK"));
        }

        [Fact]
        public void GstFromPriceIncludingGst()
        {
            App.Do("tap GST/Tax Calculator");
            App.Do("tap img12");
            App.Do("type txtPriceIncGST 112");
            // At the 12 slab, 112 including tax gives 100.00 before tax, 12.00 tax and 6.00 state
            // tax.
            Assert.Equal(new[] { "12.00", "100.00", "6.00" }, new[] { App.Text("txtGSTPercentage"),
                App.Text("txtPriceExecGST"), App.Text("lblGSTInidaStateVal").Trim() });
        }
    }
}
