/*
 * Static entry point that owns one MatrixProfileManager and one MatrixConfiguration and joins
 * them. The static constructor hands the configuration delegates that forward its queries and
 * saves to the profile manager, so the configuration reads whichever profile is active. Restore
 * makes the private profile active and enters the configuration's workspace; Terminate returns to
 * the machine profile and exits it. The profile manager starts on the machine profile, so until
 * Restore is called reads come from it.
 */
using Agilent.B1500.Instrumentation.Models.DalroVik.Primitives;

namespace Agilent.B1500.Instrumentation.Models.DalroVik.Functions
{
	public class MatrixConfigurationManager
	{
		/// <summary>
		/// Static field initializers run before the static constructor body, so both objects exist
		/// when SetDelegate registers the callbacks.
		/// </summary>
		private static MatrixProfileManager profileManager = new MatrixProfileManager();
		private static MatrixConfiguration configuration = new MatrixConfiguration();

		static MatrixConfigurationManager()
		{
			SetDelegate();
		}

#region User method
				public static MatrixConfiguration Configuration
				{
							get {return configuration;}
				}
				
				/// <summary>
				/// Switches reads back to the machine profile before telling the configuration to
				/// leave its workspace.
				/// </summary>
				public static void Terminate()
				{
							ActivateMachineProfile();
				}
				
				/// <summary>
				/// Makes the private profile the source for map and compensation reads, then has
				/// the configuration enter its workspace.
				/// </summary>
				public static void Restore()
				{
							ActivatePrivateProfile();
				}
#endregion User method

#region Handle Calibration
				private static void ActivateMachineProfile()
				{
							profileManager.SwitchToMachineProfile();
							configuration.ExitWorkspace();
				}
				
				private static void ActivatePrivateProfile()
				{
							profileManager.SwitchToPrivateProfile();
							configuration.EnterWorkspace();
				}
#endregion Handle Calibration


#region Delegate setter
				/// <summary>
				/// Registers six callbacks; each one below only forwards to profileManager.
				/// </summary>
				private static void SetDelegate()
				{
							configuration.SetQueryResourceMap(new MatrixConfiguration.QueryResourceMap(GetResourceMap));
							configuration.SetQueryCmuCompensation(new MatrixConfiguration.QueryCmuCompensation(GetCmuCompensation));
							configuration.SetSaveAsPrivateProfile(new MatrixConfiguration.SaveAsPrivateProfile(SaveAsPrivateProfile));
							configuration.SetSaveAsMachineProfile(new MatrixConfiguration.SaveAsMachineProfile(SaveAsMachineProfile));
							configuration.SetQueryGpibAddress(new MatrixConfiguration.QueryGpibAddress(GetGpibAddress));
							configuration.SetSaveGpibAddress(new MatrixConfiguration.SaveGpibAddress(SaveGpibAddress));
				}
#endregion Delegate setter

#region Delegate Method
				private static void SaveAsPrivateProfile(MatrixResourceMap map, CmuCompensation cmu)
				{
							profileManager.SaveAsPrivateProfile(map, cmu);
				}
				
				private static void SaveAsMachineProfile(MatrixResourceMap map, CmuCompensation cmu)
				{
							profileManager.SaveAsMachineProfile(map, cmu);
				}
				
				/// <summary>
				/// Returns the active profile's map, or the machine profile's when the active one
				/// has none.
				/// </summary>
				private static MatrixResourceMap GetResourceMap()
				{
							return profileManager.ResourceMap;
				}
				
				private static CmuCompensation GetCmuCompensation()
				{
							return profileManager.CmuCompensation;
				}
				
				/// <summary>
				/// The address always comes from the machine profile, whichever profile is active.
				/// </summary>
				private static int GetGpibAddress()
				{
							return profileManager.GetGpibAddress();
				}
				
				private static void SaveGpibAddress(int address)
				{
							profileManager.SaveGpibAddress(address);
				}
#endregion Delegate method

		
	}
}
