// Stand-in for the B1500 framework (Agilent.B1500.Library): a function module is stored as
// <profile folder>/<GUID of its type>.xml; a profile is a folder named after its profile type, under
// the root that B1500_PROFILES names (Profiles in the current folder when unset).
using System;
using System.IO;
using System.Xml.Serialization;

namespace Agilent.B1500.Library.ServiceInterface
{
	public class FunctionModule
	{
		public void Save()
		{
			if (!Directory.Exists(ProfileFolderOf(GetType())))
			{
				throw new ProfileNotFoundException();
			}

			using (FileStream stream = File.Create(FileOf(GetType())))
			{
				new XmlSerializer(GetType()).Serialize(stream, this);
			}
		}

		public static FunctionModule CreateDefaultModuleInstance(Type type)
		{
			if (!File.Exists(FileOf(type)))
			{
				throw new ModuleNotFoundException();
			}

			using (FileStream stream = File.OpenRead(FileOf(type)))
			{
				return (FunctionModule)new XmlSerializer(type).Deserialize(stream);
			}
		}

		private static string ProfileFolderOf(Type type)
		{
			FunctionModuleAttribute attribute = (FunctionModuleAttribute)Attribute.GetCustomAttribute(type, typeof(FunctionModuleAttribute));
			return Path.Combine(Environment.GetEnvironmentVariable("B1500_PROFILES") ?? "Profiles", attribute.profile.Name);
		}

		private static string FileOf(Type type)
		{
			return Path.Combine(ProfileFolderOf(type), type.GUID + ".xml");
		}
	}
}
