// Stand-in for the B1500 framework (Agilent.B1500.Library): names the profile that a function module is stored in.
using System;

namespace Agilent.B1500.Library.ServiceInterface
{
	[AttributeUsage(AttributeTargets.Class)]
	public class FunctionModuleAttribute : Attribute
	{
		internal Type profile;
		private bool modificationControl;

		public FunctionModuleAttribute(Type codeModule, Type dataModule, Type profile)
		{
			this.profile = profile;
		}

		public bool ModificationControl
		{
			get {return modificationControl;}
			set {modificationControl = value;}
		}
	}
}
