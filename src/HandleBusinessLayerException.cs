/*
 * Declares a delegate type for callbacks that take an Exception and return nothing.
 */
using System;

namespace ValteMex.NPM.Common
{
    public delegate void HandleBusinessLayerException (Exception ex);
}
