/*
 * Carries no state and is passed with a resource map to Save.
 */
namespace Agilent.B1500.Instrumentation.Models.DalroVik.Primitives
{
	public class CmuCompensation
	{
		public CmuCompensation ()
		{
		}
	}
}
