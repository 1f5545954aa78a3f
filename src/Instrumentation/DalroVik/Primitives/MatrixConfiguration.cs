/*
 * Holds no data of its own; each property and Save forwards to a delegate that the owner installs
 * through the setters. Every read calls its query delegate again, so nothing is cached. Save picks
 * the private or the machine profile delegate by a single flag, which EnterWorkspace sets and
 * ExitWorkspace clears. A delegate field stays null until its setter runs, and using that member
 * before then throws NullReferenceException.
 */
namespace Agilent.B1500.Instrumentation.Models.DalroVik.Primitives
{
	public class MatrixConfiguration
	{
		public delegate MatrixResourceMap QueryResourceMap();
		public delegate CmuCompensation QueryCmuCompensation();
		public delegate void SaveAsPrivateProfile(MatrixResourceMap map, CmuCompensation cmu);
		public delegate void SaveAsMachineProfile(MatrixResourceMap map, CmuCompensation cmu);
		public delegate int QueryGpibAddress();
		public delegate void SaveGpibAddress(int address);

		private QueryResourceMap queryResourceMap;
		private QueryCmuCompensation queryCmuCompensation;
		private SaveAsPrivateProfile saveAsPrivateProfile;
		private SaveAsMachineProfile saveAsMachineProfile;
		private QueryGpibAddress queryGpibAddress;
		private SaveGpibAddress saveGpibAddress;
		/// <summary>
		/// False from construction until EnterWorkspace; this flag alone decides where Save writes.
		/// </summary>
		private bool inWorkspace;

		public MatrixConfiguration ()
		{
			inWorkspace = false;
		}

#region User method
		public MatrixResourceMap ResourceMap
		{
			get {return queryResourceMap();}
		}

		public CmuCompensation CmuCompensation
		{
			get {return queryCmuCompensation();}
		}

		public int GpibAddress
		{
			get {return queryGpibAddress();}
			// Passes the value on unchecked: setting 17 calls saveGpibAddress(17), and the next
			// read asks queryGpibAddress.
			set {saveGpibAddress(value);}
		}

		public void Save(MatrixResourceMap map, CmuCompensation cmu)
		{
			if (inWorkspace)
			{
				saveAsPrivateProfile(map, cmu);
			}
			else
			{
				saveAsMachineProfile(map, cmu);
			}
		}
#endregion User method

#region Workspace
		public void EnterWorkspace()
		{
			inWorkspace = true;
		}

		public void ExitWorkspace()
		{
			inWorkspace = false;
		}
#endregion Workspace

#region Delegate setter
		/// <summary>
		/// Each setter replaces the delegate it holds, so the last one set wins.
		/// </summary>
		public void SetQueryResourceMap(QueryResourceMap method)
		{
			queryResourceMap = method;
		}

		public void SetQueryCmuCompensation(QueryCmuCompensation method)
		{
			queryCmuCompensation = method;
		}

		public void SetSaveAsPrivateProfile(SaveAsPrivateProfile method)
		{
			saveAsPrivateProfile = method;
		}

		public void SetSaveAsMachineProfile(SaveAsMachineProfile method)
		{
			saveAsMachineProfile = method;
		}

		public void SetQueryGpibAddress(QueryGpibAddress method)
		{
			queryGpibAddress = method;
		}

		public void SetSaveGpibAddress(SaveGpibAddress method)
		{
			saveGpibAddress = method;
		}
#endregion Delegate setter
	}
}
