using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;

namespace myfunctions.My {
  [GeneratedCode("MyTemplate", "8.0.0.0"), EditorBrowsable(EditorBrowsableState.Never)]
  internal class MyComputer : Microsoft.VisualBasic.Devices.Computer {
    [DebuggerHidden]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public MyComputer() {
    }
  }
}
