/*
 * Exposes Now and Today as properties, so the source of time depends on the implementation
 * supplied.
 */
using System;

namespace FM.Common.Framework
{
    public interface IClock
    {
        DateTime Now { get; }
        DateTime Today { get; }
    }
}
