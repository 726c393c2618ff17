// Stand-in for the NGUI plug-in: BetterList<T>, NGUI's list with a public size.
using System.Collections.Generic;

public class BetterList<T>
{
    public T[] buffer = new T[0];
    public int size = 0;

    /// <summary>
    /// Read-only in this stub, unlike NGUI's, which can also set.
    /// </summary>
    public T this[int i] { get { return buffer[i]; } }

    public IEnumerator<T> GetEnumerator()
    {
        for (int i = 0; i < size; ++i) yield return buffer[i];
    }

    public void Add(T item)
    {
        if (size == buffer.Length) System.Array.Resize(ref buffer, size == 0 ? 8 : size * 2);
        buffer[size++] = item;
    }

    public bool Contains(T item)
    {
        return System.Array.IndexOf(buffer, item, 0, size) >= 0;
    }

    public void Clear() { size = 0; }
}
