/*
 * Contract for an entry pairing a Guid Id with an AllowedUnit string.
 */
namespace FM.Common.ClientServerApi
{
    using System;

    public interface IPreparationAllowedUnit
    {
        Guid Id { get; set; }
        string AllowedUnit { get; set; }
    }
}
