// Stand-in for the B1500 framework (Agilent.B1500.Library): argument checks and the profile store's errors.
using System;

namespace Agilent.B1500.Library
{
	public static class Verify
	{
		public static void ThrowForNull(object value)
		{
			if (value == null)
			{
				throw new ArgumentNullException();
			}
		}
	}

	public class ProfileNotFoundException : Exception
	{
	}

	public class ModuleNotFoundException : Exception
	{
	}
}
