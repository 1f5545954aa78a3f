/*
 * Shared shape of the machine and private matrix profiles, a settable resource map and CMU
 * compensation, which MatrixProfileManager reads from whichever profile is active.
 */
using Agilent.B1500.Instrumentation.Models.DalroVik.Primitives;

namespace Agilent.B1500.Instrumentation.Models.DalroVik.Functions
{
	public interface IMatrixProfile
	{
				MatrixResourceMap ResourceMap
				{
							get ;
							set ;
				}

				CmuCompensation CmuCompensation
				{
							get;
							set;
				}
	}
}
