/*
 * Exercises Recti through xUnit: construction from points, sizes and float rectangles, derived
 * edges and corners, equality, text formatting and parsing, containment, intersection, and
 * in-place changes such as Inflate, Offset, Scale and Expand. Each fact builds rectangles from
 * literal values and checks exact results, so the expected numbers encode the arithmetic rules.
 * The theory feeds malformed or out-of-range strings to both TryParse and Parse.
 */
using System;
using Noesis;
using Xunit;

public class RectiTests {
  [Fact]
  public void ConstructorsAndGeometry() {
    Recti r = new Recti(new Pointi(1, 2), new Sizei(3, 4));
    Assert.Equal((1, 2, 3u, 4u), (r.X, r.Y, r.Width, r.Height));
    // Right is X plus Width (1+3=4) and Bottom is Y plus Height (2+4=6).
    Assert.Equal((1, 4, 2, 6), (r.Left, r.Right, r.Top, r.Bottom));
    Assert.Equal(new Pointi(1, 2), r.TopLeft);
    Assert.Equal(new Pointi(4, 2), r.TopRight);
    Assert.Equal(new Pointi(1, 6), r.BottomLeft);
    Assert.Equal(new Pointi(4, 6), r.BottomRight);
    r.Location = new Pointi(7, 8);
    r.Size = new Sizei(9, 10);
    Assert.Equal(new Recti(7, 8, 9, 10), r);
    // A rectangle built from a size alone sits at the origin.
    Assert.Equal(new Recti(0, 0, 5, 6), new Recti(new Sizei(5, 6)));
    // The casts truncate toward zero.
    Assert.Equal(new Recti(1, -1, 2, 3), new Recti(new Rect(1.7f, -1.7f, 2.9f, 3.2f)));
  }

  [Fact]
  public void EmptyAndInfinite() {
    Assert.True(Recti.Empty.IsEmpty);
    Assert.True(new Recti(1, 1, 0, 5).IsEmpty);
    Assert.True(new Recti(1, 1, 5, 0).IsEmpty);
    Assert.False(Recti.Infinite.IsEmpty);
    // Infinite starts at -int.MaxValue rather than int.MinValue and has the largest unsigned
    // height.
    Assert.Equal((-int.MaxValue, uint.MaxValue), (Recti.Infinite.Y, Recti.Infinite.Height));
  }

  [Fact]
  public void Compare() {
    Recti a = new Recti(1, 2, 3, 4);
    Assert.True(a == new Recti(1, 2, 3, 4));
    Assert.True(a != new Recti(1, 2, 3, 5));
    Assert.True(a.Equals((object)new Recti(1, 2, 3, 4)));
    Assert.False(a.Equals("1,2,3,4"));
    Assert.False(a.Equals(new Recti(0, 2, 3, 4)));
    Assert.Equal(a.GetHashCode(), new Recti(1, 2, 3, 4).GetHashCode());
  }

  [Fact]
  public void ToStringWritesCommaSeparated() {
    Assert.Equal("1,-2,3,4", new Recti(1, -2, 3, 4).ToString());
  }

  [Fact]
  public void Contains() {
    Recti r = new Recti(0, 0, 10, 10);
    // Right and bottom edges count as inside.
    Assert.True(r.Contains(10, 10));
    Assert.False(r.Contains(11, 5));
    Assert.False(r.Contains(new Pointi(-1, 0)));
    Assert.True(r.Contains(new Recti(2, 2, 8, 8)));
    // Width 9 from X 2 reaches 11, past the right edge at 10.
    Assert.False(r.Contains(new Recti(2, 2, 9, 8)));
  }

  [Fact]
  public void Inflate() {
    Recti r = new Recti(0, 0, 10, 10);
    // Each side moves outward by the amount: X 0-(-4)=4 and width 10+2*(-4)=2; Y 0-1=-1 and height
    // 10+2*1=12.
    r.Inflate(-4, 1);
    Assert.Equal(new Recti(4, -1, 2, 12), r);
    r.Inflate(new Sizei(1, 2));
    Assert.Equal(new Recti(3, -3, 4, 16), r);
    // Shrinking by half the size or more gives Empty.
    r.Inflate(-2, 0);
    // Width 4 minus 2*2 reaches zero, so the result equals Empty rather than keeping X, Y and
    // height 16.
    Assert.Equal(Recti.Empty, r);
  }

  [Fact]
  public void Intersect() {
    Recti r = new Recti(0, 0, 10, 10);
    Assert.Equal(new Recti(5, 5, 5, 5), r.Intersect(new Recti(5, 5, 10, 10)));
    // The overlap runs from the larger left edge to the smaller right edge: max(0,-5)=0 to
    // min(10,5)=5, giving width 5.
    Assert.Equal(new Recti(0, 0, 5, 5), r.Intersect(new Recti(-5, -5, 10, 10)));
    Assert.True(r.IntersectsWith(new Recti(-5, -5, 10, 10)));
    // Rectangles that only touch give Empty.
    Assert.Equal(Recti.Empty, r.Intersect(new Recti(10, 0, 5, 5)));
    Assert.False(r.IntersectsWith(new Recti(0, 10, 5, 5)));
    Assert.False(r.IntersectsWith(new Recti(20, 20, 5, 5)));
  }

  [Fact]
  public void Offset() {
    Recti r = new Recti(1, 2, 3, 4);
    r.Offset(2, -3);
    r.Offset(new Pointi(1, 1));
    Assert.Equal(new Recti(4, 0, 3, 4), r);
  }

  [Fact]
  public void ScaleMirrorsOnNegativeFactor() {
    Recti r = new Recti(2, 1, 3, 4);
    r.Scale(-1, 2);
    // Factor -1 maps the x range 2..5 to -5..-2, so X becomes the negated old Right and width
    // stays 3, while Y and height double.
    Assert.Equal(new Recti(-5, 2, 3, 8), r);
  }

  [Fact]
  public void Expand() {
    Recti r = new Recti(0, 0, 10, 10);
    // Only the edges that must move do: left goes to -5 and bottom to 20, so width is 10-(-5)=15.
    r.Expand(new Pointi(-5, 20));
    Assert.Equal(new Recti(-5, 0, 15, 20), r);
    r.Expand(new Recti(5, -5, 10, 10));
    Assert.Equal(new Recti(-5, -5, 20, 25), r);
  }

  [Fact]
  public void ParseReadsText() {
    Assert.True(Recti.TryParse(" 1 , -2 ,3, 4 ", out Recti r));
    Assert.Equal(new Recti(1, -2, 3, 4), r);
    // Extreme values check that formatting and parsing round-trip at the limits of int and uint.
    Recti big = new Recti(int.MinValue, int.MaxValue, uint.MaxValue, 0);
    Assert.Equal(big, Recti.Parse(big.ToString()));
  }

  [Theory]
  [InlineData("")]
  [InlineData(null)]
  [InlineData("1,2,3")]
  [InlineData("1,2,3,4,5")]
  [InlineData("1,2,3,4x")]
  [InlineData("1,2,-3,4")]
  [InlineData("2147483648,0,1,1")]
  [InlineData("0,0,4294967296,1")]
  public void ParseRejectsBadText(string text) {
    // A rejected text leaves the out value as Empty; the inputs include a negative width and
    // values one past the int and uint ranges.
    Assert.False(Recti.TryParse(text, out Recti r));
    Assert.Equal(Recti.Empty, r);
    // The message echoes the input; for null, string concatenation inserts nothing between the
    // quotes.
    ArgumentException e = Assert.Throws<ArgumentException>(() => Recti.Parse(text));
    Assert.Equal("Cannot create Recti from '" + text + "'", e.Message);
  }
}
