/*
 * Checks the serializer with xUnit: a Hashtable with a nested ArrayList survives a round trip, an
 * unserializable object serializes to null and raises SerializationError, and invalid text
 * deserializes to null.
 */
using System.Collections;
using SolroNo;
using Xunit;

public class SerializerTests
{
	[Fact]
	public void RoundTripKeepsItems()
	{
		var serializer = new Serializer();
		var table = new Hashtable { { "name", "value" }, { "list", new ArrayList { 1, "two" } } };

		var back = (Hashtable)serializer.DeserializeObject(serializer.SerializeObject(table));

		Assert.Equal("value", back["name"]);
		Assert.Equal(new ArrayList { 1, "two" }, back["list"]);
	}

	[Fact]
	public void UnserializableObjectGivesNullAndErrorEvent()
	{
		var serializer = new Serializer();
		string error = null;
		serializer.SerializationError += message => error = message;

		// Passing the test class itself makes serialization fail, because SerializerTests has no
		// Serializable attribute.
		Assert.Null(serializer.SerializeObject(this));
		Assert.Contains("SerializationException", error);
	}

	[Fact]
	public void TextThatIsNotBase64GivesNull()
	{
		Assert.Null(new Serializer().DeserializeObject("not base64!"));
	}
}
