/*
 * Chooses which stored matrix profile supplies the resource map and CMU compensation, and writes
 * changes back to a profile. A delegate names the active profile; the SwitchTo methods replace it,
 * and every read calls it again, recalling a fresh instance instead of caching one. Reads that
 * find a null value in the active profile fall back to the machine profile. The GPIB address is
 * always read from and saved to the machine profile.
 */
using Agilent.B1500.Library;
using Agilent.B1500.Library.ServiceInterface;
using Agilent.B1500.Instrumentation.Models.DalroVik.Primitives;

namespace Agilent.B1500.Instrumentation.Models.DalroVik.Functions
{
	public class MatrixProfileManager
	{
#region Internal Member
		private delegate IMatrixProfile RecallMethod();
		/// <summary>
		/// Starts pointing at RecallMachineProfile.
		/// </summary>
		private RecallMethod recallMethod;
#endregion Internal Member

#region Constructor
		public MatrixProfileManager()
		{
			recallMethod = new RecallMethod(RecallMachineProfile);
		}
#endregion Constructor
				
#region Public Method
				public MatrixResourceMap ResourceMap
				{
							get {return GetResourceMap();}
				}
				
				public CmuCompensation CmuCompensation 
				{
							get {return GetCmuCompensation();}
				}

				public void SwitchToPrivateProfile()
				{
							recallMethod = new RecallMethod(RecallPrivateProfile);
				}
				
				public void SwitchToMachineProfile()
				{
							recallMethod = new RecallMethod(RecallMachineProfile);
				}
				
				public int GetGpibAddress()
				{
							// RecallMachineProfile returns only MachineMatrixProfile instances, so
							// this cast holds.
							MachineMatrixProfile profile = (MachineMatrixProfile)RecallMachineProfile();
							return profile.GpibAddress;
				}
				
				public void SaveGpibAddress(int address)
				{
							MachineMatrixProfile profile = (MachineMatrixProfile)RecallMachineProfile();
							profile.GpibAddress = address;
							// Only the address is changed; the map and compensation keep the
							// values just recalled.
							profile.Save();
				}
				
				public void SaveAsMachineProfile(MatrixResourceMap map, CmuCompensation cmu)
				{
							// A null map or compensation throws here, before any profile is
							// recalled or changed.
							Verify.ThrowForNull(map);
							Verify.ThrowForNull(cmu);
							
							MachineMatrixProfile profile = (MachineMatrixProfile)RecallMachineProfile();
							
							profile.ResourceMap = map;
							profile.CmuCompensation = cmu;
							
							profile.Save();
				}
				
				public void SaveAsPrivateProfile(MatrixResourceMap map, CmuCompensation cmu)
				{
							Verify.ThrowForNull(map);
							Verify.ThrowForNull(cmu);

							PrivateMatrixProfile profile = (PrivateMatrixProfile)RecallPrivateProfile();

							profile.ResourceMap = map;
							profile.CmuCompensation = cmu;
							
							try
							{
										profile.Save();
							}
							catch (ProfileNotFoundException)
							{
										throw;
							}
				}
#endregion Public Method

#region Private Method
				/// <summary>
				/// Each read invokes the delegate, so GetResourceMap and GetCmuCompensation recall
				/// the profile twice.
				/// </summary>
				private IMatrixProfile Profile
				{
							get {return recallMethod();}
				}
				
				/// <summary>
				/// Example: private profile active with no map yields the machine map; machine
				/// profile active with no map recalls it again and yields null.
				/// </summary>
				private MatrixResourceMap GetResourceMap()
				{
							if (Profile.ResourceMap == null)
							{
										return RecallMachineProfile().ResourceMap;
							}
							
							return Profile.ResourceMap;
				}
				
				private CmuCompensation GetCmuCompensation()
				{
							if (Profile.CmuCompensation == null)
							{
										return RecallMachineProfile().CmuCompensation;
							}
							
							return Profile.CmuCompensation;
				}
				
				private static IMatrixProfile RecallPrivateProfile()
				{
							try
							{
										// A missing stored module falls back to an empty profile,
										// whose null fields then send reads to the machine
										// profile.
										return (PrivateMatrixProfile)FunctionModule.CreateDefaultModuleInstance(typeof(PrivateMatrixProfile));
							}
							catch (ModuleNotFoundException)
							{
										return new PrivateMatrixProfile();
							}
				}

				private static IMatrixProfile RecallMachineProfile()
				{
							try
							{
										MachineMatrixProfile profile = (MachineMatrixProfile)FunctionModule.CreateDefaultModuleInstance(typeof(MachineMatrixProfile));
										return FixUp(profile);
							}
							catch (ModuleNotFoundException)
							{
										return new MachineMatrixProfile();
							}
				}
				
				/// <summary>
				/// Moves a map-held address into the profile field: map address 17 and profile 0
				/// become profile 17 and map 0; a null map or a map address of 0 leaves the profile
				/// untouched.
				/// </summary>
				private static MachineMatrixProfile FixUp(MachineMatrixProfile profile)
				{
							if (profile.ResourceMap != null && profile.ResourceMap.GpibAddress != 0)
							{
										profile.GpibAddress = profile.ResourceMap.GpibAddress;
										profile.ResourceMap.GpibAddress = 0;
							}
							
							return profile;
				}
#endregion Private Method
	}
}
