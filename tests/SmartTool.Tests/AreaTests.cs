using Xunit;

namespace SmartTool.Tests
{
    /// <summary>
    /// The Area calculators, driven from the home page as a user would: open the Area card (and
    /// the cards on the way), type the values, tap Calculate and read the red result labels.
    /// </summary>
    public class AreaTests : HostTest
    {
        // card: the card titles after "Area", separated by '/'.
        // inputs: "txtName=text" is typed into an Entry, any other "xName=value" is set (a Switch).
        // expected: "lblName=text" pairs, compared as one string so a failure shows them all.
        [Theory]
        [InlineData("Triangle/Triangle", "txtBase=3;txtHeight=5", "lblArea=7.5")]
        [InlineData("Triangle/Triangle Sides", "txtA=3;txtB=4;txtC=5", "lblArea=6;lblPeri=12")]
        [InlineData("Triangle/Equilateral triangle", "txtA=2", "lblArea=1.732;lblPeri=6;lblHeight=1.732")]
        [InlineData("Triangle/Isosceles triangle", "txtBase=5;txtHeight=6",
            "lblArea=12;lblPrem=16;lblAlt=4.8;lblAlt2=4;lblmedian=4.924;lblmedian2=4;lblAngleA=53.13;lblAngleB=73.74;lblAngleC=53.13")]
        [InlineData("Triangle/RightAngle triangle", "txtA=3;txtB=4", "lblArea=6;lblHyp=5;lblPeri=12")]
        [InlineData("Square", "txtA=2", "lblArea=4;lblPeri=8;lbldia=2.828")]
        [InlineData("Rectangle", "txtA=3;txtB=4", "lblArea=12;lbldia=5;lblPeri=14")]
        [InlineData("Parallelogram", "txtBase=3;txtHeight=4", "lblArea=12")]
        [InlineData("Trapezoid", "txtA=3;txtB=5;txtHeight=2", "lblArea=8")]
        [InlineData("Circle", "txtA=1", "lblArea=3.142;lblPeri=6.283")]
        [InlineData("Ellipse", "txtA=3;txtB=2", "lblArea=18.85;lblPeri=15.865")]
        [InlineData("pentagon", "txtA=2", "lblArea=6.882")]
        [InlineData("Hexagon", "txtA=2", "lblArea=10.392")]
        [InlineData("Heptagon", "txtA=1", "lblArea=3.634")]
        [InlineData("Octagon", "txtA=1", "lblArea=4.828")]
        [InlineData("Ring", "txtA=3;txtB=2", "lblArea=15.708")]
        [InlineData("Circle Sector", "txtA=2;txtB=90", "lblArea=3.142")]
        [InlineData("Circle Sector", "btnDegree=false;txtA=2;txtB=1.5", "lblArea=3")]
        public void Calculates(string card, string inputs, string expected)
        {
            Open(card);
            Fill(inputs);
            App.Do("tap btnCalc");

            Assert.Equal(expected, Read(expected));
        }

        [Fact]
        public void EmptyFieldShowsItsMessage()
        {
            Open("Triangle/Triangle Sides");
            Fill("txtA=3;txtC=5");

            Assert.Contains("Enter side(b).", App.Do("tap btnCalc"));
            Assert.Equal("0.0", App.Text("lblArea"));
        }

        [Fact]
        public void UnparsableFieldShowsItsMessage()
        {
            Open("Ring");
            Fill("txtA=3;txtB=2x");

            Assert.Contains("Enter valid radius (r).", App.Do("tap btnCalc"));
            Assert.Equal("0.0", App.Text("lblArea"));
        }

        private void Open(string card)
        {
            App.Do("tap Area");
            foreach (var title in card.Split('/'))
                App.Do("tap " + title);
        }
    }
}
