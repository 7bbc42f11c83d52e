/*
 * A named dictionary type that maps string keys to Response objects.
 */
using System.Collections.Generic;

namespace quaraRel.Testing
{
    public class Responses : Dictionary<string, Response>
    {
    }
}
