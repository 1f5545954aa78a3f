/*
 * Empty subclass of the library CodeModule, named as the code module in both matrix profiles'
 * attributes.
 */
namespace Agilent.B1500.Instrumentation.Models.DalroVik.Functions
{
	public class CodeModule : Agilent.B1500.Library.ServiceInterface.CodeModule
	{
		public CodeModule ()
		{
		}
	}
}
