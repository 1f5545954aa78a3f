/*
 * Runs each test against a fresh profile root under the temp folder. Only the machine profile
 * folder exists at first, and B1500_PROFILES names the root. Terminate then resets the shared
 * configuration, and Dispose deletes the whole root. The tests check where saves go, the fallback
 * reads, null arguments and how an old profile's address moves out.
 */
using System;
using System.IO;
using Agilent.B1500.Instrumentation.Models.DalroVik.Functions;
using Agilent.B1500.Instrumentation.Models.DalroVik.Primitives;
using Agilent.B1500.Library;
using Xunit;

namespace Agilent.B1500.Instrumentation.Models.DalroVik.Tests
{
	// MatrixConfigurationManager is static: the tests of this one class run one after another.
	public class MatrixConfigurationManagerTests : IDisposable
	{
		private string root;
		private string machineFolder;
		private string privateFolder;
		/// <summary>
		/// xUnit builds a new instance per test, so this field is read again for each test.
		/// </summary>
		private MatrixConfiguration configuration = MatrixConfigurationManager.Configuration;

		public MatrixConfigurationManagerTests()
		{
			root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			machineFolder = Directory.CreateDirectory(Path.Combine(root, "MachineProfile")).FullName;
			privateFolder = Path.Combine(root, "PrivateProfile");
			Environment.SetEnvironmentVariable("B1500_PROFILES", root);
			// Called after the variable is set, so each test expects to start outside any
			// workspace that an earlier test entered.
			MatrixConfigurationManager.Terminate();
		}

		public void Dispose()
		{
			Directory.Delete(root, true);
		}

		[Fact]
		public void SaveOutsideWorkspaceGoesToMachineProfile()
		{
			// The machine folder is still empty, so there is no module file to read.
			Assert.Null(configuration.ResourceMap);

			configuration.Save(new MatrixResourceMap(), new CmuCompensation());

			// A module is stored as one file named by its type's GUID inside its profile folder.
			Assert.Single(Directory.GetFiles(machineFolder));
			Assert.NotNull(configuration.ResourceMap);
			Assert.NotNull(configuration.CmuCompensation);
		}

		[Fact]
		public void WorkspaceSavesToPrivateProfileAndReadsMachineProfileForWhatItLacks()
		{
			configuration.Save(new MatrixResourceMap(), new CmuCompensation());
			// The private folder is created only here, because saving in a workspace needs it.
			Directory.CreateDirectory(privateFolder);
			MatrixConfigurationManager.Restore();
			Assert.NotNull(configuration.ResourceMap);

			configuration.Save(new MatrixResourceMap(), new CmuCompensation());
			Assert.Single(Directory.GetFiles(privateFolder));
			// With the machine folder gone, the reads below can succeed only from the private
			// profile.
			Directory.Delete(machineFolder, true);
			Assert.NotNull(configuration.ResourceMap);
			Assert.NotNull(configuration.CmuCompensation);

			MatrixConfigurationManager.Terminate();
			// Terminate sends reads back to the machine profile, which was deleted, so both come
			// back null.
			Assert.Null(configuration.ResourceMap);
			Assert.Null(configuration.CmuCompensation);
		}

		[Fact]
		public void GpibAddressIsSavedInMachineProfile()
		{
			// The address is written to the machine profile even though no map was saved.
			configuration.GpibAddress = 17;

			Assert.Single(Directory.GetFiles(machineFolder));
			Assert.Equal(17, configuration.GpibAddress);
		}

		[Fact]
		public void NullMapOrCompensationIsRefused()
		{
			// Each argument is checked on its own.
			Assert.Throws<ArgumentNullException>(() => configuration.Save(null, new CmuCompensation()));
			Assert.Throws<ArgumentNullException>(() => configuration.Save(new MatrixResourceMap(), null));
		}

		[Fact]
		public void SaveInWorkspaceWithoutPrivateProfileThrows()
		{
			MatrixConfigurationManager.Restore();

			// The private folder was never created, so saving into it raises
			// ProfileNotFoundException.
			Assert.Throws<ProfileNotFoundException>(() => configuration.Save(new MatrixResourceMap(), new CmuCompensation()));
		}

		[Fact]
		public void OldMachineProfileHasGpibAddressMovedOutOfResourceMap()
		{
			// This mimics an old profile whose address, 9, sits inside the resource map. The test
			// expects 9 to be read through GpibAddress and the map's copy to be 0.
			MachineMatrixProfile old = new MachineMatrixProfile();
			old.ResourceMap = new MatrixResourceMap();
			old.ResourceMap.GpibAddress = 9;
			old.Save();

			Assert.Equal(9, configuration.GpibAddress);
			Assert.Equal(0, configuration.ResourceMap.GpibAddress);
		}
	}
}
