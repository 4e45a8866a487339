/*
 * Converts any serializable object to a Base64 string of its binary-formatted bytes and back, and
 * exposes both calls to COM through the nested interface. Neither method throws: on any exception
 * it raises SerializationError with the exception text and returns null, so callers must check for
 * null or subscribe to learn of failures.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Formatters.Binary;
using Microsoft.VisualBasic;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic.CompilerServices;

namespace SolroNo
{
	[ClassInterface(ClassInterfaceType.None)]
	[Guid(Serializer.ClassId)]
	[ComClass(Serializer.ClassId, Serializer.InterfaceId, Serializer.EventsId)]
	public class Serializer : Serializer._Serializer
	{
		/// <summary>
		/// These GUIDs give the class, its dispatch interface and its events fixed COM identities
		/// that registered clients depend on.
		/// </summary>
		public const string ClassId = "29b9dc3c-d0b2-499c-9aac-69784d3b56b5";
		public const string InterfaceId = "04152b00-57c7-4b37-a08f-15a260a63e71";
		public const string EventsId = "b949fdc4-0c92-428e-837d-70af0bbb72f6";

		public delegate void SerializationErrorEventHandler(string errorMessage);

		private SerializationErrorEventHandler SerializationErrorEvent;

		public event SerializationErrorEventHandler SerializationError
		{
			// Synchronized locks the instance, so concurrent subscribe and unsubscribe calls
			// cannot lose a handler.
			[MethodImpl(MethodImplOptions.Synchronized)]
			[DebuggerNonUserCode]
			add
			{
				SerializationErrorEvent += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			[DebuggerNonUserCode]
			remove
			{
				SerializationErrorEvent -= value;
			}
		}

		public string SerializeObject(object obj)
		{
			var serializer = new BinaryFormatter();
			var serializedObject = new MemoryStream();

			try
			{
				serializer.Serialize(serializedObject, obj);
				// ToArray returns every written byte whatever the stream position, so no rewind is
				// needed.
				return Convert.ToBase64String(serializedObject.ToArray());
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				// Copying the delegate first means a handler removed after the null check cannot
				// cause a null call.
				SerializationErrorEventHandler handler = SerializationErrorEvent;
				if (handler != null)
					handler(ex.ToString());
				ProjectData.ClearProjectError();
				return null;
			}
			finally
			{
				serializedObject.Close();
			}
		}

		public object DeserializeObject(string serializedObject)
		{
			MemoryStream stream = null;
			try
			{
				// A null or non-Base64 string throws here and is reported like any deserialization
				// failure.
				stream = new MemoryStream(Convert.FromBase64String(serializedObject));
				BinaryFormatter deserializer = new BinaryFormatter();
				return deserializer.Deserialize(stream);
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				SerializationErrorEventHandler handler = SerializationErrorEvent;
				if (handler != null)
					handler(ex.ToString());
				ProjectData.ClearProjectError();
				return null;
			}
			finally
			{
				// The stream stays null when decoding failed, hence the guard.
				if (stream != null)
					stream.Close();
			}
		}

		[Guid(Serializer.InterfaceId)]
		[ComVisible(true)]
		public interface _Serializer
		{
			/// <summary>
			/// DispIds fix the late-bound member numbers COM callers use.
			/// </summary>
			[DispId(1)]
			string SerializeObject(object obj);

			[DispId(2)]
			object DeserializeObject(string serializedObject);
		}
	}
}
