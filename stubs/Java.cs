// Stand-in for the Java compatibility layer: java.util.Vector and java.lang.JInteger.
using System.Collections.Generic;

namespace java.util
{
	/// <summary>
	/// Unlike Java's synchronized Vector, this stub takes no lock.
	/// </summary>
	public class Vector<T>
	{
		private List<T> items_ = new List<T>();

		public int Size()
		{
			return items_.Count;
		}

		public T ElementAt(int i)
		{
			return items_[i];
		}

		public void AddElement(T o)
		{
			items_.Add(o);
		}

		public void RemoveAllElements()
		{
			items_.Clear();
		}
	}

	public class Vector : Vector<object>
	{
	}
}

namespace java.lang
{
	public class JInteger
	{
		private int value_;

		public JInteger(int value)
		{
			value_ = value;
		}

		public int IntValue()
		{
			return value_;
		}
	}
}
