using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;

namespace myfunctions.My {
  [GeneratedCode("MyTemplate", "8.0.0.0"), EditorBrowsable(EditorBrowsableState.Never)]
  internal class MyApplication : Microsoft.VisualBasic.ApplicationServices.ApplicationBase {
    [DebuggerNonUserCode]
    public MyApplication() {
    }
  }
}
