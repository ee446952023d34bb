/*
 * An EventArgs subclass that carries no data beyond its base class.
 */
using System;

namespace FendaNex
{
    public class ChildPropertyChangedEventArgs : EventArgs
    {
    }
}
