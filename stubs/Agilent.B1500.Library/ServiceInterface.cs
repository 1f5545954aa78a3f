// Stand-in for the B1500 framework (Agilent.B1500.Library): the module and profile types that the profiles name.
namespace Agilent.B1500.Library.ServiceInterface
{
	public class CodeModule
	{
	}

	public class DataModule
	{
	}

	public class MachineProfile
	{
	}

	public class PrivateProfile
	{
	}
}
