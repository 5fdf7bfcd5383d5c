/*
 * Declares an exception type with a default constructor and the protected serialization
 * constructor that lets it be rebuilt from serialized data.
 */
namespace c
{
  [System.Serializable]
  internal class OpenMPWithMultipleAppdomainsException : System.Exception
  {
    protected OpenMPWithMultipleAppdomainsException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
      : base(info, context)
    {
    }

    public OpenMPWithMultipleAppdomainsException()
    {
    }
  }
}
