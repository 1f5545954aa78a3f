/*
 * Empty subclass of the library DataModule, named as the data module in both matrix profiles'
 * attributes.
 */
namespace Agilent.B1500.Instrumentation.Models.DalroVik.Functions
{
	public class DataModule : Agilent.B1500.Library.ServiceInterface.DataModule
	{
		public DataModule ()
		{
		}
	}
}
