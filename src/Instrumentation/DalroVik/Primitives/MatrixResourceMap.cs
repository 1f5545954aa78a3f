/*
 * Holds only a GPIB address, which is 0 after construction and accepts any int.
 */
namespace Agilent.B1500.Instrumentation.Models.DalroVik.Primitives
{
	public class MatrixResourceMap
	{
		private int gpibAddress;

		public MatrixResourceMap ()
		{
			gpibAddress = 0;
		}

		public int GpibAddress
		{
			get {return gpibAddress;}
			set {gpibAddress = value;}
		}
	}
}
