/*
 * Holds an integer point whose X and Y are fixed once it is constructed.
 */
namespace Noesis
{

public struct Pointi {
  private int _x;
  private int _y;

  public Pointi(int x, int y) {
    _x = x;
    _y = y;
  }

  public int X {
    get {
      return _x;
    }
  }

  public int Y {
    get {
      return _y;
    }
  }
}

}
