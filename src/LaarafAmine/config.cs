using System.Collections.Generic;
using System.IO;
using SimpleJSON;
using UnityEngine;

namespace LaarafAmine
{
	/// <summary>
	/// The save file: one file under Application.persistentDataPath in SimpleJSON's binary layout,
	/// a Class holding "int_data" as an Array of IntValue items.
	/// </summary>
	public class config
	{
		public class Data
		{
			public List<int> int_data = new List<int>();
		}

		/// <summary>
		/// Filled before save(); emptied once written, so each save holds only the newest values.
		/// </summary>
		public Data data = new Data();

		/// <summary>
		/// What the last load() read.
		/// </summary>
		public Data GetData = new Data();

		string path => Path.Combine(Application.persistentDataPath, "save.dat");

		public void save()
		{
			Directory.CreateDirectory(Application.persistentDataPath);
			using (var writer = new BinaryWriter(File.Create(path)))
			{
				writer.Write((byte)JSONBinaryTag.Class);
				writer.Write(1);
				writer.Write("int_data");
				writer.Write((byte)JSONBinaryTag.Array);
				writer.Write(data.int_data.Count);
				foreach (int value in data.int_data)
				{
					writer.Write((byte)JSONBinaryTag.IntValue);
					writer.Write(value);
				}
			}
			data = new Data();
		}

		/// <summary>
		/// False, with nothing read, when there is no save.
		/// </summary>
		public bool load()
		{
			GetData = new Data();
			if (!File.Exists(path))
				return false;
			using (var reader = new BinaryReader(File.OpenRead(path)))
			{
				reader.ReadByte();
				reader.ReadInt32();
				reader.ReadString();
				reader.ReadByte();
				int count = reader.ReadInt32();
				for (int i = 0; i < count; i++)
				{
					reader.ReadByte();
					GetData.int_data.Add(reader.ReadInt32());
				}
			}
			return true;
		}

		public void Delete()
		{
			File.Delete(path);
		}
	}
}
