/*
 * Keeps printer settings per computer name: all items at once, one item per PrintoutType, and a
 * save taking the whole list.
 */
using System.Collections.Generic;
using FM.Common.ClientServerApi;

namespace FM.Core.Repositories
{
    public interface IPrinterConfigurationRepository
    {
        IList<PrinterConfigurationItem> LoadAll(string computerName);

        PrinterConfigurationItem Load(string computerName, PrintoutType printoutType);

        void Save(string computerName, IList<PrinterConfigurationItem> entity);
    }
}
