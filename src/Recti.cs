/*
 * Defines an integer rectangle value type: a signed top-left position plus an unsigned width and
 * height. Edges, corners and geometry operations are all derived from these four fields. Inflate,
 * Offset, Scale and Expand change the rectangle in place. Intersect returns a new rectangle
 * instead. Parsing is handed to a native routine through the interop layer.
 */
using System;
using System.Runtime.InteropServices;

namespace Noesis
{

public struct Recti {
  /// <summary>
  /// The marshaling attributes fix the fields as 4-byte signed position and unsigned size values,
  /// in declaration order, when the struct crosses into native code.
  /// </summary>
  [MarshalAs(UnmanagedType.I4)]
  private int _x;
  [MarshalAs(UnmanagedType.I4)]
  private int _y;
  [MarshalAs(UnmanagedType.U4)]
  private uint _w;
  [MarshalAs(UnmanagedType.U4)]
  private uint _h;

  public Recti(int x, int y, uint width, uint height) {
    _x = x;
    _y = y;
    _w = width;
    _h = height;
  }

  public Recti(Sizei size) : this(0, 0, size.Width, size.Height) {}

  public Recti(Pointi p, Sizei size) : this(p.X, p.Y, size.Width, size.Height) {}

  public Recti(Rect rect) : this((int)rect.X, (int)rect.Y, (uint)rect.Width, (uint)rect.Height) {}

  public int X { 
    get {
      return _x;
    }
    set {
      _x = value;
    }
  }

  public int Y { 
    get {
      return _y;
    }
    set {
      _y = value;
    }
  }

  public uint Width { 
    get {
      return _w;
    }
    set {
      _w = value;
    }
  }

  public uint Height { 
    get {
      return _h;
    }
    set {
      _h = value;
    }
  }

  public Pointi Location {
    get {
      return new Pointi(X, Y);
    }
    set {
      X = value.X;
      Y = value.Y;
    }
  }

  public Sizei Size {
    get {
      return new Sizei(Width, Height);
    }
    set {
      Width = value.Width;
      Height = value.Height;
    }
  }

  public int Left {
    get {
      return X;
    }
  }

  public int Right {
    get {
      return X + (int)Width;
    }
  }

  public int Top {
    get {
      return Y;
    }
  }

  public int Bottom {
    get {
      return Y + (int)Height;
    }
  }

  public Pointi TopLeft {
    get {
      return new Pointi(Left, Top);
    }
  }

  public Pointi TopRight {
    get {
      return new Pointi(Right, Top);
    }
  }

  public Pointi BottomLeft {
    get {
      return new Pointi(Left, Bottom);
    }
  }

  public Pointi BottomRight {
    get {
      return new Pointi(Right, Bottom);
    }
  }

  public bool IsEmpty {
    get {
      return Width == 0 || Height == 0;
    }
  }

  public static Recti Empty {
    get {
      return new Recti();
    }
  }

  public static Recti Infinite {
    get {
      return new Recti(-int.MaxValue, -int.MaxValue, uint.MaxValue, uint.MaxValue);
    }
  }

  public static bool operator==(Recti r0, Recti r1) {
    return r0.X == r1.X && r0.Y == r1.Y && r0.Width == r1.Width && r0.Height == r1.Height;
  }

  public static bool operator!=(Recti r0, Recti r1) {
    return !(r0 == r1);
  }

  public override bool Equals(object obj) {
    return obj is Recti && this == (Recti)obj;
  }

  public bool Equals(Recti r) {
    return this == r;
  }

  public override int GetHashCode() {
    return X.GetHashCode() ^ Y.GetHashCode() ^ Width.GetHashCode() ^ Height.GetHashCode();
  }

  public override string ToString() {
    return String.Format("{0},{1},{2},{3}", X, Y, Width, Height);
  }

  /// <summary>
  /// Both edges count as inside. For (0,0,10,10), the point (10,10) is contained.
  /// </summary>
  public bool Contains(int x, int y) {
    return x >= Left && x <= Right && y >= Top && y <= Bottom;
  }

  public bool Contains(Pointi point) {
    return Contains(point.X, point.Y);
  }

  public bool Contains(Recti rect) {
    return rect.Left >= Left && rect.Right <= Right && rect.Top >= Top && rect.Bottom <= Bottom;
  }

  /// <summary>
  /// Each side moves out by the given amount, so the size grows by twice the value. A shrink that
  /// reaches or passes zero size gives Empty. For example, on (10,10,20,20), Inflate(-10,0) yields
  /// Empty. Inflate(-5,-5) yields (15,15,10,10), because adding the negative value cast to uint
  /// wraps around and so subtracts.
  /// </summary>
  public void Inflate(int width, int height) {
    int ww = width * 2;
    int hh = height * 2;
    if (ww < 0 && -ww >= Width || hh < 0 && -hh >= Height)  {
      this = Empty;
    } else {
      X -= width;
      Y -= height;
      Width += (uint)ww;
      Height += (uint)hh;
    }
  }

  public void Inflate(Sizei size) {
    Inflate((int)size.Width, (int)size.Height);
  }

  public Recti Intersect(Recti rect) {
    // Each edge is picked from whichever rectangle lies further inside. An edge becomes 0 when the
    // rectangles do not overlap on that axis. For (0,0,10,10) and (5,5,10,10), left is 5 and right
    // is 10, so the result is (5,5,5,5).
    int left = rect.Left < Left ? rect.Right > Left ? Left : 0 : rect.Left < Right ? rect.Left : 0;
    int top = rect.Top < Top ? rect.Bottom > Top ? Top : 0 : rect.Top < Bottom ? rect.Top : 0;
    // The difference is clamped at zero through float before the cast to uint, so a negative span
    // becomes zero width rather than a wrapped value.
    uint width = (uint)Math.Max(0f, (float)((rect.Right > Right ? rect.Left < Right ? Right : 0 : rect.Right > Left ? rect.Right : 0) - left));
    uint height = (uint)Math.Max(0f, (float)((rect.Bottom > Bottom ? rect.Top < Bottom ? Bottom : 0 : rect.Bottom > Top ? rect.Bottom : 0) - top));
    return width == 0 || height == 0 ? Empty : new Recti(left, top, width, height);
  }

  public bool IntersectsWith(Recti rect) {
    Recti r = Intersect(rect);
    return !r.IsEmpty;
  }

  public void Offset(int x, int y) {
    X += x;
    Y += y;
  }

  public void Offset(Pointi offset) {
    Offset(offset.X, offset.Y);
  }

  /// <summary>
  /// A negative factor mirrors the rectangle across the axis, keeping the width positive. For
  /// example, X=2, Width=3 with scaleX=-2 gives Width 6 and X -10, spanning -10 to -4.
  /// </summary>
  public void Scale(int scaleX, int scaleY) {
    if (scaleX < 0) {
      Width = Width * (uint)(-scaleX);
      X = X * scaleX - (int)Width;
    } else {
      Width = Width * (uint)scaleX;
      X = X * scaleX;
    }

    if (scaleY < 0) {
      Height = Height * (uint)(-scaleY);
      Y = Y * scaleY - (int)Height;
    } else {
      Height = Height * (uint)scaleY;
      Y = Y * scaleY;
    }
  }

  public void Expand(Pointi point) {
    // Right and Bottom are captured first because they depend on X and Y, which are overwritten
    // below. On (0,0,5,5), expanding to point (8,-2) gives (0,-2,8,7).
    float right = Right, bottom = Bottom;
    X = Math.Min(X, point.X);
    Y = Math.Min(Y, point.Y);
    Width = (uint)(Math.Max(right, point.X) - X);
    Height = (uint)(Math.Max(bottom, point.Y) - Y);
  }

  public void Expand(Recti rect) {
    float right = Right, bottom = Bottom;
    X = Math.Min(X, rect.X);
    Y = Math.Min(Y, rect.Y);
    Width = (uint)(Math.Max(right, rect.Right) - X);
    Height = (uint)(Math.Max(bottom, rect.Bottom) - Y);
  }

  public static Recti Parse(string str) {
    if (TryParse(str, out Recti result)) {
      return result;
    }
    
    throw new ArgumentException("Cannot create Recti from '" + str + "'");
  }

  public static bool TryParse(string str, out Recti result) {
    // A null string is passed as an empty string. A native exception left pending by the call is
    // rethrown here.
    bool retVal = NoesisGUI_PINVOKE.Recti_TryParse((str != null) ? str : string.Empty, out result);
    if (NoesisGUI_PINVOKE.SWIGPendingException.Pending) throw NoesisGUI_PINVOKE.SWIGPendingException.Retrieve();
    return retVal;
  }
}

}
