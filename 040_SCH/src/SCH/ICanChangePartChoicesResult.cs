/*
 * A part-catalog result reduced to a single flag telling whether part choices can be changed.
 */
using System;
using System.Runtime.InteropServices;

namespace SCH
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICanChangePartChoicesResult : IPartCatalog2Result
    {
        [DispId(526339)]
        bool GetCanChangePartChoices();
    }
}
