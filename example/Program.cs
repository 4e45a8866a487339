/*
 * Round-trips the command-line arguments through a serializer created from its ProgID, printing
 * the serialized text and then each restored argument.
 */
using System;
using Microsoft.VisualBasic;
using SolroNo;

namespace Example
{
	internal static class Program
	{
		private static void Main(string[] args)
		{
			var serializer = (Serializer._Serializer)Interaction.CreateObject("SolroNo.Serializer");
			string text = serializer.SerializeObject(args);
			Console.WriteLine(text);
			// The cast assumes deserialization returns a string array.
			foreach (string item in (string[])serializer.DeserializeObject(text))
				Console.WriteLine(item);
		}
	}
}
