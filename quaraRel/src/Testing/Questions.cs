/*
 * A named list of Question objects, which Test fills in document order.
 */
using System.Collections.Generic;

namespace quaraRel.Testing
{
    public class Questions : List<Question> {}
}
