using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using Microsoft.VisualBasic.Devices;

namespace SolroNo.My
{
	[GeneratedCode("MyTemplate", "8.0.0.0"), EditorBrowsable(EditorBrowsableState.Never)]
	internal class MyComputer : Computer
	{
		[DebuggerHidden, EditorBrowsable(EditorBrowsableState.Never)]
        public MyComputer() : base()
		{
		}
	}
}
