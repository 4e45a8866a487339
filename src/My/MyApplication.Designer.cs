using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace SolroNo.My
{
	[GeneratedCode("MyTemplate", "8.0.0.0"), EditorBrowsable(EditorBrowsableState.Never)]
	internal class MyApplication : Microsoft.VisualBasic.ApplicationServices.ApplicationBase
	{
		[DebuggerNonUserCode]
		public MyApplication()
		{
		}
	}
}
