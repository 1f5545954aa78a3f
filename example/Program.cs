/*
 * Points B1500_PROFILES at a temporary root and creates its machine and private profile folders.
 * It then saves a resource map and CMU compensation through the shared configuration three times:
 * first as is, then after Restore, then after Terminate. Each time it prints whether a map and a
 * compensation can be read and what the GPIB address is.
 */
using System;
using System.IO;
using Agilent.B1500.Instrumentation.Models.DalroVik.Functions;
using Agilent.B1500.Instrumentation.Models.DalroVik.Primitives;

// The host's part: a profile root of the example's own, with the machine profile and a workspace's private profile open.
string root = Path.Combine(Path.GetTempPath(), "dalrovik-example");
Environment.SetEnvironmentVariable("B1500_PROFILES", root);
Directory.CreateDirectory(Path.Combine(root, "MachineProfile"));
Directory.CreateDirectory(Path.Combine(root, "PrivateProfile"));

MatrixConfiguration configuration = MatrixConfigurationManager.Configuration;
configuration.Save(new MatrixResourceMap(), new CmuCompensation());
configuration.GpibAddress = 22;
Print("Machine profile", configuration);

MatrixConfigurationManager.Restore();
configuration.Save(new MatrixResourceMap(), new CmuCompensation());
Print("Workspace", configuration);

MatrixConfigurationManager.Terminate();
Print("Machine profile again", configuration);

static void Print(string where, MatrixConfiguration configuration)
{
	// The ResourceMap and CmuCompensation getters call their query delegates on every read, so
	// each line shows what the store holds when it is printed.
	Console.WriteLine("{0}: resource map {1}, CMU compensation {2}, GPIB address {3}", where,
		configuration.ResourceMap != null ? "read" : "none", configuration.CmuCompensation != null ? "read" : "none", configuration.GpibAddress);
}
