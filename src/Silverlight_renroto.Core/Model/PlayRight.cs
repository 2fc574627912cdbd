/*
 * These are bit flags, so rights combine; None is zero and grants neither right.
 */
using System;

namespace Silverlight_renroto.Core.Model
{
    [Flags]
    public enum PlayRight
    {
        None,
        Download = 1,
        Streaming = 2,
        Full = Download | Streaming//3
    }
}
