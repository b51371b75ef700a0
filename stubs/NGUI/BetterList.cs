// Stands in for NGUI's BetterList<T>: a list whose backing array and count (size) are open to callers.
using System.Collections.Generic;

public class BetterList<T>
{
	public T[] buffer = new T[0];
	public int size;

	public T this[int i] {
		get { return buffer[i]; }
		set { buffer[i] = value; }
	}

	public IEnumerator<T> GetEnumerator()
	{
		for (int i = 0; i < size; i++) yield return buffer[i];
	}

	public void Add(T item)
	{
		if (size == buffer.Length) System.Array.Resize(ref buffer, size == 0 ? 8 : size * 2);
		buffer[size++] = item;
	}

	public void Clear() { size = 0; }

	public T[] ToArray()
	{
		T[] a = new T[size];
		System.Array.Copy(buffer, a, size);
		return a;
	}
}
