using System;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Xml;
using System.IO;

namespace DockLib
{
	public static class ObjectCopier
	{
		/// <summary>
		/// Perform a deep Copy of the object, using the data contract serializer as a serialisation method.
		/// </summary>
		/// <typeparam name="T">The type of object being copied.</typeparam>
		/// <typeparam name="TTarget">The type of the resulting object.</typeparam>
		/// <param name="source">The object instance to copy.</param>
		/// <returns>The copied object.</returns>
		public static TTarget Map<T, TTarget>(T source)
		{
			// This runs before the null check, so a null source of a type without the Serializable
			// flag still throws.
			if (!typeof(T).IsSerializable)
			{
				throw new ArgumentException("The type must be serializable.", "source");
			}

			// Don't serialize a null object, simply return the default for that object
			if (source == null)
			{
				return default(TTarget);
			}

			// A failed serialisation yields null here, so Map then returns default(TTarget)
			// instead of throwing.
			string xmlString = SerializeToString<T>(source);
			return DeserializeFromString<TTarget>(xmlString);
		}

		/// <summary>
		/// Serializes to string.
		/// </summary>
		public static string SerializeToString<T>(T inObject)
		{
			string result = null;
			try
			{
				if (inObject != null)
				{
					// The contract is built from T, not the runtime type, so a derived instance
					// may fail and give null.
					var serializer = new DataContractSerializer(typeof (T));
					var sb = new StringBuilder();
					using (XmlWriter writer = XmlWriter.Create(sb))
					{
						serializer.WriteObject(writer, inObject);
						writer.Flush();
						result = sb.ToString();
					}
				}
			}
			catch (Exception)
			{
			}

			return result;
		}

		/// <summary>
		/// Deserializes from string.
		/// </summary>
		public static T DeserializeFromString<T>(string serializedString)
		{
			// Null or empty text gives default(T).
			if (!string.IsNullOrEmpty(serializedString))
			{
				var serializer = new DataContractSerializer(typeof (T));
				XmlReader reader = XmlReader.Create(new StringReader(serializedString));
				// Unlike serialisation, read errors here are not caught and reach the caller.
				return (T) serializer.ReadObject(reader);
			}

			return default(T);
		}
	}
}
