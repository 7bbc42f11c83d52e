/*
 * A named list of QuestionItem objects; ListQuestion fills one from each Item element.
 */
using System.Collections.Generic;

namespace quaraRel.Testing
{
	public class QuestionItems : List<QuestionItem> {}
}
