using System;
using System.Runtime.InteropServices;

namespace Noesis
{

internal static class NoesisGUI_PINVOKE {
  [DllImport("uicore", EntryPoint = "Recti_TryParse")]
  public static extern bool Recti_TryParse(string str, out Recti result);

  /// <summary>
  /// Holds the exception that the native layer raised on the current thread until it is retrieved.
  /// </summary>
  public static class SWIGPendingException {
    [ThreadStatic]
    private static Exception _pending;

    public static bool Pending {
      get {
        return _pending != null;
      }
    }

    public static void Set(Exception e) {
      _pending = e;
    }

    public static Exception Retrieve() {
      Exception e = _pending;
      _pending = null;
      return e;
    }
  }
}

}
