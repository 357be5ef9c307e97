// Stand-in for the YAXLib package, which the NuGet copy reached here does not serve. It holds only
// the members that src/ names; it serializes nothing, since nothing in the code calls a serializer.
using System;

namespace YAXLib
{
    /// <summary>
    /// How the items of a collection are written.
    /// </summary>
    public enum YAXCollectionSerializationTypes
    {
        Recursive
    }


    /// <summary>
    /// Marks a collection property with the way its items are serialized.
    /// </summary>
    public class YAXCollectionAttribute : Attribute
    {
        public YAXCollectionAttribute( YAXCollectionSerializationTypes serType )
        {
        }

        public bool SerializeSizeInAttribute { get; set; }
    }
}
