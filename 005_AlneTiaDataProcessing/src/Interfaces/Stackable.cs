/*
 * Keeps a stack of values whose top is the current value; pushes that would repeat the current
 * value are refused, and Clear pops back down to the bottom value. ValueChanging and ValueChanged
 * are raised only around a successful TryPush; Clear changes the value without raising them.
 */
using System;
using System.Collections.Generic;

namespace AlneTia.Data.Processing.Interfaces
{
	public class Stackable<T>
	{

		#region public constructors


		/// <summary>
		/// Initializes a new instance of the <see cref="Stackable&lt;T&gt;"/> class.
		/// </summary>
		/// <param name="t">An initial value.</param>
		public Stackable(T t)
		{
            Values = new Stack<T>();
            Values.Push(t);
		}


		#endregion


		#region public properties


		/// <summary>
		/// Gets the value.
		/// </summary>
		/// <value>The value.</value>
		public T Value	{ get { return (Values.Count == 0) ? default(T) : Values.Peek(); } }


		#endregion


		#region public events


		public event EventHandler ValueChanging, ValueChanged;


		#endregion

        
        #region public operators


		public static implicit operator T(Stackable<T> stackable)	{ return stackable.Value; }


		#endregion


		#region public methods


		public bool TryPush(T t)
		{
			// Static object.Equals accepts nulls, so a null current value compared with a null t
			// counts as equal and nothing is pushed.
			if (!Equals((T)this, t))
			{
				if (ValueChanging != null) ValueChanging(this, new EventArgs());
				Values.Push(t);
				if (ValueChanged != null) ValueChanged(this, new EventArgs());
				return true;
			}

			return false;
		}


		public int Count { get { return Values.Count; } }
		/// <summary>
		/// The bottom value from the constructor always stays: Stackable(1), TryPush(2),
		/// TryPush(3), Clear() leaves Count 1 and Value 1.
		/// </summary>
		public void Clear() { while (Values.Count > 1) Values.Pop(); }


		#endregion


		#region private fields


		private readonly Stack<T> Values;

		#endregion
		
	}
}
