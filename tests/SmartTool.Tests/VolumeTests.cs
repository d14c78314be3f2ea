using Xunit;

namespace SmartTool.Tests
{
    /// <summary>
    /// The Volume calculators, driven from the home page as a user would: open the Volume card and
    /// the shape's card, type the values, tap Calculate and read the red result labels.
    /// </summary>
    public class VolumeTests : HostTest
    {
        // card: the card title under "Volume".
        // inputs: "txtName=text" is typed into an Entry, any other "xName=value" is set (a Switch).
        // expected: "lblName=text" pairs, compared as one string so a failure shows them all.
        [Theory]
        [InlineData("Cylinder", "txtRadius=2;txtHeight=5", "lblResult=62.832;lblArea=87.965")]
        [InlineData("Hollow Cylinder", "txtOuterRadius=3;txtInnerRadius=1;txtHeight=2", "lblResult=50.265")]
        [InlineData("Filled Cylinder", "txtRadius=1;txtLength=2;txtHeight=1", "lblResult=3.142")]
        [InlineData("Barrel", "txtBase=2;txtwidth=3;txtHeight=12", "lblResult=276.46")]
        [InlineData("Cone", "txtRadius=3;txtHeight=4", "lblResult=37.699;lblArea=75.398")]
        [InlineData("Truncated cone", "txtBottomRadius=3;txtTopRadius=1;txtHeight=2", "lblResult=27.227;lblArea=66.959")]
        [InlineData("Cube", "txtSide=2", "lblResult=8;lblArea=24;lbldia=3.464")]
        [InlineData("Rectangle Cuboid", "txtLength=0.5;txtHeight=0.5;txtWidth=0.5", "lblResult=0.125;lblArea=1.5;lbldia=0.866")]
        [InlineData("Square Pyramid", "txtSide=6;txtHeight=4", "lblResult=48;lblArea=96")]
        [InlineData("Rectangle Pyramid", "txtBase=4;txtwidth=2;txtHeight=3", "lblResult=8;lblArea=27.86")]
        [InlineData("Frustum Pyramid", "txtBottomSide=4;txtTopSide=2;txtHeight=3", "lblResult=28")]
        [InlineData("Prism", "txtBaseArea=2.5;txtHeight=4", "lblResult=10")]
        [InlineData("Sphere", "txtRadius=2", "lblResult=33.51;lblArea=50.265")]
        [InlineData("Spherical Cap", "txtRadius=5;txtHeight=2", "lblResult=54.454;lblArea=113.097")]
        [InlineData("Spherical segment", "txtRadius1=3;txtRadius2=4;txtHeight=2", "lblResult=82.729")]
        // Spherical slice prints its volume unformatted: 2·π·3³·90/540 = 9π.
        [InlineData("Spherical slice", "txtLength=3;txtHeight=90", "lblResult=28.274333882308138")]
        [InlineData("Spherical slice", "btnDegree=false;txtLength=3;txtHeight=2", "lblResult=36")]
        [InlineData("Ellipsoid", "txtRadius=1;txtLength=2;txtDepth=3", "lblResult=25.133;lblArea=48.937")]
        [InlineData("Torus", "txtMajorRadius=3;txtMinorRadius=1", "lblResult=59.218;lblArea=118.435")]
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
            Open("Truncated cone");
            Fill("txtBottomRadius=3;txtHeight=2");

            Assert.Contains("Enter top radius(r).", App.Do("tap btnCalc"));
            Assert.Equal("0.0", App.Text("lblResult"));
        }

        [Fact]
        public void UnparsableFieldShowsItsMessage()
        {
            Open("Torus");
            Fill("txtMajorRadius=3;txtMinorRadius=1x");

            Assert.Contains("Enter valid minor radius(r).", App.Do("tap btnCalc"));
            Assert.Equal("0.0", App.Text("lblResult"));
        }

        private void Open(string card)
        {
            App.Do("tap Volume");
            App.Do("tap " + card);
        }
    }
}
