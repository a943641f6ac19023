using System.Collections.Generic;

namespace Belsavel.Core
{
	/// <summary>
	/// Criteria joined in the order they were added: met with none, then each And or Or joins the
	/// result so far with its criterion ((met And a) Or b ...).
	/// </summary>
	public class Criteria<T> : ICriterion<T>
	{
		private readonly List<KeyValuePair<bool, ICriterion<T>>> _joined = new List<KeyValuePair<bool, ICriterion<T>>>();

		public Criteria<T> And(ICriterion<T> criterion)
		{
			_joined.Add(new KeyValuePair<bool, ICriterion<T>>(true, criterion));
			return this;
		}

		public Criteria<T> Or(ICriterion<T> criterion)
		{
			_joined.Add(new KeyValuePair<bool, ICriterion<T>>(false, criterion));
			return this;
		}

		public bool IsCriterionMet(T entity)
		{
			bool met = true;
			for (int i = 0; i < _joined.Count; i++)
			{
				if (_joined[i].Key)
				{
					met = met && _joined[i].Value.IsCriterionMet(entity);
				}
				else
				{
					met = met || _joined[i].Value.IsCriterionMet(entity);
				}
			}
			return met;
		}

		/// <summary>
		/// For criteria that look at no entity.
		/// </summary>
		public bool IsCriterionMet()
		{
			return IsCriterionMet(default(T));
		}
	}
}
