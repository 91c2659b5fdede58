using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace QuickStart
{
	/// <summary>
	/// Writes and reads a [Serializable] object, images included. Errors are thrown to the caller,
	/// which asks the user what to do.
	/// </summary>
	public static class DataFile
	{
		public static void Save(string fileName, object data)
		{
			using (FileStream stream = new FileStream(fileName, FileMode.Create)) new BinaryFormatter().Serialize(stream, data);
		}

		/// <summary>
		/// The caller's cast to type throws, inside its own error handling, for a file of another type.
		/// </summary>
		public static object Load(string fileName, Type type)
		{
			using (FileStream stream = new FileStream(fileName, FileMode.Open, FileAccess.Read)) return new BinaryFormatter().Deserialize(stream);
		}
	}
}
