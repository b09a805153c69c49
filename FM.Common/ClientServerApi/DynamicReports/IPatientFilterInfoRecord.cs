/*
 * Minimal patient record for report filters: Guid id, FnrDnr and name.
 */
using System;

namespace FM.Common.ClientServerApi.DynamicReports
{
    public interface IPatientFilterInfoRecord
    {
        Guid Id { get; }
        string FnrDnr { get; }
        string Name { get; }
    }
}
