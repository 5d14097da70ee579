/*
 * Event data that carries one rainbow index, which callers set after construction because the
 * constructor takes no arguments.
 */
using UnityEngine;
using System;

public class RainbowSelectedEventArgs : EventArgs
{
    /// <summary>
    /// Stays zero until RainbowIndex is set.
    /// </summary>
    int _rainbowIndex;
    public RainbowSelectedEventArgs()
    {
    }

    public int RainbowIndex
    {
        get
        {
            return _rainbowIndex;
        }
        set
        {
            _rainbowIndex = value;
        }
    }
}
