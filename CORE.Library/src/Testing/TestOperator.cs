using System.Runtime.Serialization;

namespace CORE.Library.Testing
{
    /// <summary>
    /// Comparison operators for tests, each serialized by name through its EnumMember attribute.
    /// </summary>
    [DataContract]
    public enum TestOperator
    {
        [EnumMember]
        LargerThan,
        [EnumMember]
        SmallerThan,
        [EnumMember]
        Equals
    }
}
