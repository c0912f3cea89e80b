// Stand-in for NGUI's BetterList: a plain list.
using System.Collections.Generic;

public class BetterList<T> : List<T>
{
    public int size => Count;
}
