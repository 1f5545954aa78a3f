/*
 * Stored private-level matrix profile holding only a resource map and a CMU compensation, with no
 * GPIB address. MatrixProfileManager reads it while the private profile is active and writes it
 * through SaveAsPrivateProfile.
 */
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using Agilent.B1500.Instrumentation.Models.DalroVik.Primitives;
using Agilent.B1500.Library;
using Agilent.B1500.Library.ServiceInterface;

namespace Agilent.B1500.Instrumentation.Models.DalroVik.Functions
{
				/// <summary>
				/// Same attribute pattern as the machine profile, but bound to PrivateProfile.
				/// </summary>
				[Guid("C78B6CDA-148B-45ac-BAB5-C34A394D3F1B"), XmlRoot("PrivateMatrixProfile", Namespace="Agilent.B1500.Instrumentation.Models.DalroVik.Function"), FunctionModule(typeof(CodeModule), typeof(DataModule), typeof(PrivateProfile), ModificationControl=false)]
    public class PrivateMatrixProfile : FunctionModule, IMatrixProfile
    {
				private MatrixResourceMap resourceMap;
				private CmuCompensation cmuCompensation;
				
				/// <summary>
				/// Both fields start null, which makes MatrixProfileManager fall back to the
				/// machine profile's values.
				/// </summary>
				public PrivateMatrixProfile()
				{
							resourceMap = null;
							cmuCompensation = null;
				}
				
				public MatrixResourceMap ResourceMap
				{
							get{return resourceMap;}
							set{resourceMap = value;}
				}
				
				public CmuCompensation CmuCompensation
				{
							get{return cmuCompensation;}
							set{cmuCompensation = value;}
				}
    }
}
