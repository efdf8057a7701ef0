// Stand-in for CenterSpace.NMath.Core.InvalidArgumentException (the numeric library is not
// served by any registry here): thrown when an argument is out of its allowed range.
namespace CenterSpace.NMath.Core
{
  using System;

  [Serializable]
  public class InvalidArgumentException : ArgumentException
  {
    public InvalidArgumentException(string message) : base(message)
    {
    }
  }
}
