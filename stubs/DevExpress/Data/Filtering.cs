// Plain stand-in for the DevExpress control library (DevExpress.Data.Filtering), which no registry
// serves. Reads the criteria the parts build - Contains([Field], 'text') terms joined by OR - and
// evaluates them on objects by property. Only the members the parts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text;

namespace DevExpress.Data.Filtering
{
    public abstract class CriteriaOperator
    {
        /// <summary>
        /// Reads terms of the form Contains([Field], 'text') joined by OR; a quote inside the text
        /// is written twice.
        /// </summary>
        public static CriteriaOperator Parse(string criteria)
        {
            var terms = new List<ContainsOperator>();
            int i = 0;
            while (true)
            {
                SkipSpaces(criteria, ref i);
                Expect(criteria, ref i, "Contains(");
                SkipSpaces(criteria, ref i);
                Expect(criteria, ref i, "[");
                int end = criteria.IndexOf(']', i);
                if (end < 0) throw new FormatException("Missing ] in criteria: " + criteria);
                var field = criteria.Substring(i, end - i);
                i = end + 1;
                SkipSpaces(criteria, ref i);
                Expect(criteria, ref i, ",");
                SkipSpaces(criteria, ref i);
                Expect(criteria, ref i, "'");
                var text = new StringBuilder();
                while (true)
                {
                    if (i >= criteria.Length) throw new FormatException("Unterminated string in criteria: " + criteria);
                    if (criteria[i] == '\'')
                    {
                        if (i + 1 < criteria.Length && criteria[i + 1] == '\'')
                        {
                            text.Append('\'');
                            i += 2;
                            continue;
                        }
                        i++;
                        break;
                    }
                    text.Append(criteria[i++]);
                }
                SkipSpaces(criteria, ref i);
                Expect(criteria, ref i, ")");
                terms.Add(new ContainsOperator(field, text.ToString()));
                SkipSpaces(criteria, ref i);
                if (i >= criteria.Length) break;
                Expect(criteria, ref i, "OR");
            }
            return terms.Count == 1 ? (CriteriaOperator)terms[0] : new GroupOperator(terms);
        }

        internal abstract bool Fit(object row);

        private static void SkipSpaces(string s, ref int i)
        {
            while (i < s.Length && char.IsWhiteSpace(s[i])) i++;
        }

        private static void Expect(string s, ref int i, string token)
        {
            if (string.Compare(s, i, token, 0, token.Length, StringComparison.OrdinalIgnoreCase) != 0)
                throw new FormatException("Expected '" + token + "' at " + i + " in criteria: " + s);
            i += token.Length;
        }
    }

    public class ContainsOperator : CriteriaOperator
    {
        public ContainsOperator(string field, string text)
        {
            Field = field;
            Text = text;
        }

        public string Field { get; }

        public string Text { get; }

        internal override bool Fit(object row)
        {
            if (row == null) return false;
            var value = TypeDescriptor.GetProperties(row)[Field]?.GetValue(row) ?? row.GetType().GetProperty(Field)?.GetValue(row, null);
            return value != null && Convert.ToString(value).IndexOf(Text, StringComparison.OrdinalIgnoreCase) >= 0;
        }
    }

    /// <summary>
    /// Fit accepts a row when any operand does, which makes this an OR group; the library's
    /// GroupOperator built from operands alone is an AND group.
    /// </summary>
    public class GroupOperator : CriteriaOperator
    {
        public GroupOperator(IEnumerable<CriteriaOperator> operands)
        {
            Operands = operands.ToList();
        }

        public IReadOnlyList<CriteriaOperator> Operands { get; }

        internal override bool Fit(object row) => Operands.Any(o => o.Fit(row));
    }
}

namespace DevExpress.Data.Filtering.Helpers
{
    public class ExpressionEvaluator
    {
        private readonly CriteriaOperator criteria;

        /// <summary>
        /// The descriptors and caseSensitive are ignored in this stub: values come from the row's
        /// own properties and always match case-insensitively, where the library reads them through
        /// the descriptors and uses the case sensitivity it is given.
        /// </summary>
        public ExpressionEvaluator(PropertyDescriptorCollection descriptors, CriteriaOperator criteria, bool caseSensitive)
        {
            this.criteria = criteria;
        }

        public bool Fit(object row) => criteria == null || criteria.Fit(row);

        public ICollection Filter(ICollection rows) => rows.Cast<object>().Where(Fit).ToList();
    }
}
