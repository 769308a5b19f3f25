/*
 * Stores a float rectangle as an origin and a size; only the constructor sets the values, and the
 * properties read them.
 */
namespace Noesis
{

public struct Rect {
  private float _x;
  private float _y;
  private float _w;
  private float _h;

  /// <summary>
  /// Width and height are stored as given, with no check against negative values.
  /// </summary>
  public Rect(float x, float y, float width, float height) {
    _x = x;
    _y = y;
    _w = width;
    _h = height;
  }

  public float X {
    get {
      return _x;
    }
  }

  public float Y {
    get {
      return _y;
    }
  }

  public float Width {
    get {
      return _w;
    }
  }

  public float Height {
    get {
      return _h;
    }
  }
}

}
