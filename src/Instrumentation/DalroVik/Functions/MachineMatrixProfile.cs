/*
 * Stored machine-level matrix profile holding a GPIB address, a resource map and a CMU
 * compensation, all empty by default. MatrixProfileManager obtains it through
 * FunctionModule.CreateDefaultModuleInstance, overwrites fields and calls Save on it.
 */
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using Agilent.B1500.Instrumentation.Models.DalroVik.Primitives;
using Agilent.B1500.Library;
using Agilent.B1500.Library.ServiceInterface;

namespace Agilent.B1500.Instrumentation.Models.DalroVik.Functions
{
				/// <summary>
				/// The FunctionModule attribute pairs this profile with this namespace's CodeModule
				/// and DataModule and with MachineProfile, while XmlRoot fixes its serialized
				/// element name and namespace.
				/// </summary>
				[Guid("19A568A4-4511-478b-9307-A0FAD28DD8CF"), XmlRoot("MachineMatrixProfile", Namespace="Agilent.B1500.Instrumentation.Models.DalroVik.Function"), FunctionModule(typeof(CodeModule), typeof(DataModule), typeof(MachineProfile), ModificationControl=false)]
				public class MachineMatrixProfile : FunctionModule, IMatrixProfile
				{
							/// <summary>
							/// Zero until set; FixUp in MatrixProfileManager moves a nonzero
							/// address found in the resource map into this field.
							/// </summary>
							private int gpibAddress;
							private MatrixResourceMap resourceMap;
							private CmuCompensation cmuCompensation;
							
							/// <summary>
							/// Also returned as-is by RecallMachineProfile when no stored module
							/// exists, so callers then see address 0 and null map and compensation.
							/// </summary>
							public MachineMatrixProfile ()
							{
										gpibAddress = 0;
										resourceMap = null;
										cmuCompensation = null;
							}
							
							public int GpibAddress
							{
										get {return gpibAddress;}
										set {gpibAddress = value;}
							}
							
							public MatrixResourceMap ResourceMap
							{
										get{return resourceMap;}
										set{resourceMap = value;}
							}
							
							public CmuCompensation CmuCompensation
							{
										get {return cmuCompensation;}
										set {cmuCompensation = value;}
							}
				}
}
