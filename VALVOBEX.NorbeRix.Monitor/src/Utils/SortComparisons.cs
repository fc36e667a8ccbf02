/*
 * Comparers that order values as strings, dates or decimals in ascending or descending order, and
 * can be used as an IComparer. Each concrete Compare returns 0 for SortOrder.None, sends pairs
 * with an empty value (null, or an empty ToString) to CompareEmpty, and treats a pair that fails
 * to parse as equal.
 */
using System;
using System.Collections;

namespace VALVOBEX.NorbeRix.Monitor.Utils
{
	public enum SortOrder
	{
		Ascending, 
		Descending,
		None
	}

	public interface ISortComparer
	{
		int Compare(object x, object y);
		SortOrder SortOrder { get; set; }
	}

	public abstract class SortComparerBase : ISortComparer, IComparer
	{
		protected SortOrder _sortOrder;

		public abstract int Compare(object x, object y);

		public SortOrder SortOrder
		{
			get{ return _sortOrder; }
			set { _sortOrder = value; }
		}
	
		public SortComparerBase()
		{}

		public SortComparerBase(SortOrder sortOrder)
		{
			_sortOrder = sortOrder;
		}
	
		protected bool HasEmptyValue(object x, object y)
		{
			if (x == null || x.ToString().Equals("") || y == null || y.ToString().Equals(""))
				return true;
			return false;		
		}

		/// <summary>
		/// Both empty gives 0. In ascending order, x null and y "5" gives String.Compare("", "5"),
		/// which is negative, so the empty value sorts first; descending reverses the sign so it
		/// sorts last.
		/// </summary>
		protected int CompareEmpty(object x, object y)
		{
			if ((x == null || x.ToString().Equals("")) && (y == null || y.ToString().Equals("")))
				return 0;
			
			if (x == null || x.ToString().Equals(""))
			{
				if (_sortOrder == SortOrder.Ascending)
					return String.Compare("", (string)y);
				else
					return String.Compare((string)y, "");
			}
			
			if (y == null || y.ToString().Equals(""))
			{
				if (_sortOrder == SortOrder.Ascending)
					return String.Compare((string)x, "");
				else
					return String.Compare("", (string)x);
			}
			return 0;
		}
	}

	public class StringComparer : SortComparerBase
	{
		public override int Compare(object x, object y)
		{
			if (_sortOrder == SortOrder.None)
				return 0;
			
			if (HasEmptyValue(x,y))
				return CompareEmpty(x,y);

			// String.Compare uses the current culture here, and descending order swaps the
			// arguments.
			if (_sortOrder == SortOrder.Ascending)
				return String.Compare((string)x,(string)y);
			else
				return String.Compare((string)y,(string)x);
		}
	}

	public class DateComparer : SortComparerBase
	{

		public override int Compare(object x, object y)
		{
			if (_sortOrder == SortOrder.None)
				return 0;

			if (HasEmptyValue(x,y))
				return CompareEmpty(x,y);

			DateTime questTime1, questTime2;
			// Parsing uses the current culture; if either value fails to parse, the pair counts as
			// equal.
			if (DateTime.TryParse(x.ToString(), out questTime1) && DateTime.TryParse(y.ToString(),out questTime2))
			{
				if (_sortOrder == SortOrder.Ascending)
					return DateTime.Compare(questTime1, questTime2);
				else
					return DateTime.Compare(questTime2, questTime1);
			}
			return 0;
		}
	}

	public class NumericComparer : SortComparerBase
	{
		public override int Compare(object x, object y)
		{
			if (_sortOrder == SortOrder.None)
				return 0;

			if (HasEmptyValue(x,y))
				return CompareEmpty(x,y);

			decimal deciValue1, deciValue2;
			// Values compare numerically: in ascending order, "10" against "9" is positive here,
			// whereas StringComparer would put "10" first.
			if (decimal.TryParse(x.ToString(),out deciValue1)  && decimal.TryParse(y.ToString(),out deciValue2))
			{
				if (_sortOrder == SortOrder.Ascending)
					return Decimal.Compare(deciValue1, deciValue2);
				else
					return Decimal.Compare(deciValue2, deciValue1);
			}
			return 0;
		}
	}
}
