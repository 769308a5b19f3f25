/*
 * Holds an unsigned integer size whose width and height cannot be negative and are fixed after
 * construction.
 */
namespace Noesis
{

public struct Sizei {
  private uint _w;
  private uint _h;

  public Sizei(uint width, uint height) {
    _w = width;
    _h = height;
  }

  public uint Width {
    get {
      return _w;
    }
  }

  public uint Height {
    get {
      return _h;
    }
  }
}

}
