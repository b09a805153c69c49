/*
 * Stores and reads printer settings per printout type, scoped by the server's printer storage
 * mode. In Public mode rows are keyed by the current user with no computer name, in GlobalComputer
 * mode by the computer name with no user, and in UserAndComputer mode by both. Save replaces every
 * row in the caller's scope within one data context and submit, and the load methods build a query
 * for the same scope. Printout types are stored as single characters and mapped back when read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.Framework;
using FM.Common.Utilities;
using FM.Core.Repositories.Impl;

namespace FM.Core.Repositories
{
    internal class PrinterConfigurationRepository : IPrinterConfigurationRepository
    {
        private readonly IDataContextProvider dataContextProvider;
        private readonly IUserInformation userInformation;
        private readonly IClock clock;
        private readonly IServerConfiguration serverConfiguration;

        public PrinterConfigurationRepository(
            IDataContextProvider dataContextProvider, 
            IServerConfiguration serverConfiguration,
            IUserInformation userInformation,
            IClock clock)
        {
            this.dataContextProvider = dataContextProvider;
            this.serverConfiguration = serverConfiguration;
            this.userInformation = userInformation;
            this.clock = clock;
        }

        /// <summary>
        /// An empty list returns at once, so the stored rows are kept rather than cleared.
        /// </summary>
        public void Save(string computerName, IList<PrinterConfigurationItem> items )
        {
            if (items.Any())
            {
                
                // Public mode drops the computer name so the rows are shared by all of this user's
                // computers, and LoadEntities reads them back with a null ComputerName.
                if (serverConfiguration.PrinterConfigStorageMode == PrinterConfigurationMode.Public)
                {
                    computerName = null;
                }

                // GlobalComputer mode stores a null user, so every user on the computer shares the
                // rows; the other modes store the current user's id.
                var userId = serverConfiguration.PrinterConfigStorageMode == PrinterConfigurationMode.GlobalComputer ? null : (Guid?)userInformation.UserId;
                
                var db = dataContextProvider.GetNewDataContext();
                // Deletes the rows whose computer name and user id equal the scope values, either
                // of which may be null. For example, GlobalComputer on "PC1" removes the rows with
                // ComputerName "PC1" and no user. The deletes and the inserts below are sent in
                // the single SubmitChanges call.
                db.PrinterConfigurationEntities.DeleteAllOnSubmit(db.PrinterConfigurationEntities.Where(x => object.Equals(x.ComputerName, computerName) && object.Equals(x.UserId, userId)).ToList());
               
                // Items with no printer are skipped after the delete, so giving a type an empty
                // printer removes its stored setting.
                foreach (var item in items.Where(i => !string.IsNullOrEmpty(i.Printer)))
                {
                    var printerConfigurationEntity = new PrinterConfigurationEntity
                    {
                        Id = SequentialGuid.NewGuid(),
                        ComputerName = computerName,
                        PrintoutType = GetPrintoutTypeChar(item.PrintoutType),
                        Printer = item.Printer,
                        InputBin = item.InputBin,
                        IsPlainPaper = item.IsPlainPaper,
                        IsManualFeed = item.IsManualFeed,
                        UserId = userId,
                        VerticalShift = Convert.ToDecimal(item.VerticalShift),
                        HorizontalShift = Convert.ToDecimal(item.HorizontalShift),
                        LastChanged = clock.Now
                    };
                    db.PrinterConfigurationEntities.InsertOnSubmit(printerConfigurationEntity);
                }
                db.SubmitChanges();
            }
        }

        public IList<PrinterConfigurationItem> LoadAll(string computerName)
        {

            var entities = LoadEntities(computerName);
            // LoadEntities returns null for a storage mode it does not handle, so callers then get
            // an empty list instead of null.
            if (entities != null)
            {
                return entities.Select(entity => CreateConfigurationItem(entity)).ToList();
            }
            return new List<PrinterConfigurationItem>();
        }

        public PrinterConfigurationItem Load(string computerName, PrintoutType printoutType)
        {

            var entities = LoadEntities(computerName);
            if (entities != null)
            {
                // Only the first row whose stored character matches the requested type is
                // returned, or null if none matches.
                return entities.Where(entity => entity.PrintoutType == GetPrintoutTypeChar(printoutType)).Select(entity => CreateConfigurationItem(entity)).FirstOrDefault();
            }
            return null;
        }

        /// <summary>
        /// Builds a query without running it; each call uses a new data context, and the rows are
        /// fetched only when the caller enumerates the result.
        /// </summary>
        private IQueryable<PrinterConfigurationEntity> LoadEntities(string computerName)
        {

            var db = dataContextProvider.GetNewDataContext();
            switch (serverConfiguration.PrinterConfigStorageMode)
            {
                case PrinterConfigurationMode.Public:
                    return db.PrinterConfigurationEntities.Where(entity => entity.UserId == userInformation.UserId && entity.ComputerName == null);
                case PrinterConfigurationMode.GlobalComputer:
                    return db.PrinterConfigurationEntities.Where(entity => entity.UserId == null && entity.ComputerName == computerName);
                case PrinterConfigurationMode.UserAndComputer:
                    return db.PrinterConfigurationEntities.Where(entity => entity.UserId == userInformation.UserId && entity.ComputerName == computerName);
                default:
                    // Any storage mode not listed gives null, not an empty query.
                    return default(IQueryable<PrinterConfigurationEntity>);
            }
        }

        private static PrinterConfigurationItem CreateConfigurationItem(PrinterConfigurationEntity entity)
        {
            return new PrinterConfigurationItem(GetPrintoutType(entity.PrintoutType))
                   {
                       Printer = entity.Printer,
                       InputBin = entity.InputBin,
                       IsPlainPaper = entity.IsPlainPaper,
                       IsManualFeed = entity.IsManualFeed,
                       VerticalShift = Convert.ToDouble(entity.VerticalShift.GetValueOrDefault()),
                       HorizontalShift = Convert.ToDouble(entity.HorizontalShift.GetValueOrDefault()),
                   };
        }

        private static PrintoutType GetPrintoutType(char printoutType)
        {
            switch (printoutType)
            {
                case 'B':
                    return PrintoutType.Barcode;
                // Both 'A' and 'H' read back as Label, but Label is always written as 'H'.
                case 'A':
                case 'H':
                    return PrintoutType.Label;
                case 'S':
                    return PrintoutType.Slip;
                default:
                    // Any character not listed, including the 'O' written for other types, reads
                    // back as Other.
                    return PrintoutType.Other;
            }
        }

        private static char GetPrintoutTypeChar(PrintoutType printoutType)
        {
            switch (printoutType)
            {
                case PrintoutType.Barcode:
                    return 'B';
                case PrintoutType.Label:
                    return 'H';
                case PrintoutType.Slip:
                    return 'S';
                default:
                    return 'O';
            }
        }
    }
}
