/*
 * Seeds the KortdoseEncodingPeriods table with a fixed set of rows when the migration framework
 * runs this step. Execute first builds an in-memory dictionary that maps each code string to one
 * or two period records plus a flag. It then walks that dictionary and issues one parameterized
 * INSERT per period over a SQL Server connection taken from a fresh data context. The private
 * ShortDosePeriod and ShortDoseEncoding classes only carry that table from the build phase to the
 * insert loop. Every entry yields a row with PeriodNr 1, and entries with a second period add a
 * row with PeriodNr 2, so the literals in Execute decide the table's contents.
 */
using System.Collections.Generic;
using System.Data.SqlClient;

namespace FM.Core.Framework.DatabaseMigration.Code
{
    /// <summary>
    /// The 900 in this attribute and the "#900" in the description string passed to the base
    /// constructor name the same version; keep them equal if either one changes.
    /// </summary>
    [DatabaseSchemaMigrationForVersion(900)]
    public class SchemaVersion0900 : DatabaseSchemaMigrationTaskBase
    {
        /// <summary>
        /// Used only to obtain a database connection in Execute; it is injected through the
        /// constructor, so whoever creates the task must supply it.
        /// </summary>
        private readonly FM.Core.Repositories.Impl.IDataContextProvider dataContextProvider;

        /// <summary>
        /// Passes the description text and the value 200 straight to the base class, and otherwise
        /// only stores the provider.
        /// </summary>
        public SchemaVersion0900(FM.Core.Repositories.Impl.IDataContextProvider dataContextProvider) :
             base("Initialize Kortdose Encoding Periods table [Schema Update #900]", 200)
        {
            // No null check is made here, so a null provider would only surface as a
            // NullReferenceException when Execute calls GetNewDataContext.
            this.dataContextProvider = dataContextProvider;
        }

        /// <summary>
        /// Works in two phases: every code is added to the dictionary first, and only then does the
        /// loop write rows. Nothing in this method checks for rows that already exist, so whether a
        /// second run duplicates the rows or fails depends on the table's own keys.
        /// </summary>
        public override void Execute(int version)
        {
            // The cast uses "as", so a provider whose connection is not a SqlConnection yields
            // null here rather than an exception; the failure then appears later, when
            // ExecuteNonQuery runs on a command with no connection. This method neither closes nor
            // disposes the connection, so its lifetime stays with the data context.
            var conn = this.dataContextProvider.GetNewDataContext().Connection as SqlConnection;

            // Keys are the code strings written to KortdoseValue and are compared as strings, so
            // "1", "10" and "109" are distinct and the listing below follows string order, not
            // numeric order. Dictionary.Add throws ArgumentException on a repeated key, and
            // because the whole table is built before any insert, a duplicate added here stops
            // Execute before this method writes a single row.
            var codes = new Dictionary<string, ShortDoseEncoding>();
            //                                              period 1             period 2
            codes.Add("1", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 0.5, Days = 1}, LimitedMaxDays = false});
            codes.Add("10", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 1, Days = 1}, LimitedMaxDays = false});
            // "109" has LimitedMaxDays true and no second period, so its single row gets
            // LimitedPeriod 1, with Amount 10 and Days 10.
            codes.Add("109", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 10, Days = 10}, LimitedMaxDays = true});
            // "11" is a one-day entry with LimitedMaxDays true, so its row gets LimitedPeriod 1,
            // unlike the one-day codes around it.
            codes.Add("11", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 0.6, Days = 1}, LimitedMaxDays = true});
            codes.Add("110", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 14, Days = 14}, LimitedMaxDays = true});
            codes.Add("111", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 42, Days = 42}, LimitedMaxDays = true});
            codes.Add("112", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 21, Days = 28}, LimitedMaxDays = true});
            // "113" is the first entry with a Period2, so it produces two rows. The PeriodNr 1 row
            // has Amount 21, Days 21 and LimitedPeriod 1, which is forced to 1 because Period2 is
            // present even though LimitedMaxDays is false. The PeriodNr 2 row has Amount 2, Days 7
            // and LimitedPeriod 0, taken from LimitedMaxDays.
            codes.Add("113", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 21, Days = 21}, Period2 = new ShortDosePeriod() { Amount = 2, Days = 7}, LimitedMaxDays = false});
            codes.Add("114", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 21, Days = 28}, LimitedMaxDays = true});
            codes.Add("115", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 3, Days = 3}, LimitedMaxDays = true});
            codes.Add("116", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 5, Days = 5}, LimitedMaxDays = true});
            // "117" here and "118" below follow the same two-row pattern as "113": the first row's
            // LimitedPeriod becomes 1 and the second row's becomes 0, with a Period2 of Amount 2
            // over Days 1.
            codes.Add("117", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 6, Days = 6}, Period2 = new ShortDosePeriod() { Amount = 2, Days = 1}, LimitedMaxDays = false});
            codes.Add("118", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 7, Days = 7}, Period2 = new ShortDosePeriod() { Amount = 2, Days = 1}, LimitedMaxDays = false});
            codes.Add("119", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 7, Days = 7}, LimitedMaxDays = true});
            codes.Add("12", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 0.7, Days = 1}, LimitedMaxDays = false});
            codes.Add("120", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 7, Days = 7}, LimitedMaxDays = true});
            codes.Add("121", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 2, Days = 1}, LimitedMaxDays = false});
            codes.Add("122", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 28, Days = 14}, LimitedMaxDays = true});
            codes.Add("123", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 56, Days = 28}, LimitedMaxDays = true});
            codes.Add("124", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 56, Days = 28}, LimitedMaxDays = true});
            codes.Add("129", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 12, Days = 4}, LimitedMaxDays = true});
            codes.Add("13", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 0.5, Days = 1}, LimitedMaxDays = false});
            codes.Add("130", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 2, Days = 1}, LimitedMaxDays = false});
            codes.Add("132", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 56, Days = 28}, LimitedMaxDays = true});
            codes.Add("14", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 1, Days = 1}, LimitedMaxDays = false});
            codes.Add("141", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 2, Days = 1}, LimitedMaxDays = false});
            codes.Add("146", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 28, Days = 14}, LimitedMaxDays = true});
            codes.Add("147", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 28, Days = 14}, LimitedMaxDays = true});
            codes.Add("148", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 6, Days = 6}, LimitedMaxDays = true});
            codes.Add("149", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 6, Days = 6}, LimitedMaxDays = true});
            // Amount is a double, so fractional values such as 1.5 here, and 3.75 and 11.25
            // further down, are sent as floating-point parameters.
            codes.Add("15", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 1.5, Days = 1}, LimitedMaxDays = false});
            codes.Add("150", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 10, Days = 5}, LimitedMaxDays = true});
            codes.Add("151", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 10, Days = 5}, LimitedMaxDays = true});
            codes.Add("152", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 14, Days = 7}, LimitedMaxDays = true});
            codes.Add("153", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 14, Days = 7}, LimitedMaxDays = true});
            codes.Add("154", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 3, Days = 1}, LimitedMaxDays = false});
            codes.Add("16", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 2, Days = 1}, LimitedMaxDays = false});
            codes.Add("160", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 3, Days = 1}, LimitedMaxDays = false});
            codes.Add("161", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 3, Days = 1}, LimitedMaxDays = false});
            codes.Add("17", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 0.5, Days = 1}, LimitedMaxDays = false});
            codes.Add("170", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 30, Days = 10}, LimitedMaxDays = true});
            codes.Add("171", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 21, Days = 7}, LimitedMaxDays = true});
            codes.Add("172", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 4, Days = 1}, LimitedMaxDays = false});
            codes.Add("174", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 4, Days = 1}, LimitedMaxDays = false});
            codes.Add("18", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 1, Days = 1}, LimitedMaxDays = false});
            codes.Add("181", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 5, Days = 1}, LimitedMaxDays = false});
            codes.Add("185", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 25, Days = 5}, LimitedMaxDays = true});
            codes.Add("186", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 6, Days = 1}, LimitedMaxDays = false});
            codes.Add("188", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 1.25, Days = 1}, LimitedMaxDays = false});
            codes.Add("189", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 3.75, Days = 1}, LimitedMaxDays = false});
            codes.Add("19", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 1.2, Days = 1}, LimitedMaxDays = false});
            codes.Add("190", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 1.5, Days = 1}, LimitedMaxDays = false});
            codes.Add("191", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 3, Days = 1}, LimitedMaxDays = false});
            codes.Add("192", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 6, Days = 1}, LimitedMaxDays = false});
            codes.Add("193", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 3.6, Days = 1}, LimitedMaxDays = false});
            codes.Add("194", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 6, Days = 1}, LimitedMaxDays = false});
            codes.Add("195", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 1, Days = 1}, LimitedMaxDays = false});
            codes.Add("2", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 1, Days = 1}, LimitedMaxDays = false});
            codes.Add("20", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 3, Days = 1}, LimitedMaxDays = false});
            codes.Add("201", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 2, Days = 1}, LimitedMaxDays = false});
            codes.Add("202", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 6, Days = 3}, LimitedMaxDays = true});
            codes.Add("21", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 1, Days = 1}, LimitedMaxDays = false});
            codes.Add("212", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 14, Days = 7}, LimitedMaxDays = true});
            codes.Add("213", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 2, Days = 1}, LimitedMaxDays = false});
            codes.Add("214", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 3, Days = 1}, LimitedMaxDays = false});
            codes.Add("215", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 2, Days = 1}, LimitedMaxDays = false});
            codes.Add("216", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 3, Days = 1}, LimitedMaxDays = false});
            codes.Add("217", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 4, Days = 1}, LimitedMaxDays = false});
            codes.Add("218", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 4, Days = 1}, LimitedMaxDays = false});
            codes.Add("219", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 30, Days = 1}, LimitedMaxDays = false});
            codes.Add("220", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 10, Days = 1}, LimitedMaxDays = false});
            codes.Add("221", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 5, Days = 1}, LimitedMaxDays = false});
            codes.Add("222", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 20, Days = 1}, LimitedMaxDays = false});
            codes.Add("223", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 30, Days = 1}, LimitedMaxDays = false});
            codes.Add("224", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 50, Days = 1}, LimitedMaxDays = false});
            codes.Add("225", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 10, Days = 1}, LimitedMaxDays = false});
            codes.Add("226", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 30, Days = 3}, LimitedMaxDays = true});
            codes.Add("227", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 20, Days = 1}, LimitedMaxDays = false});
            codes.Add("228", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 200, Days = 10}, LimitedMaxDays = true});
            codes.Add("229", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 40, Days = 1}, LimitedMaxDays = false});
            codes.Add("230", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 40, Days = 1}, LimitedMaxDays = false});
            codes.Add("233", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 6, Days = 1}, LimitedMaxDays = false});
            codes.Add("234", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 8, Days = 1}, LimitedMaxDays = false});
            codes.Add("235", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 8, Days = 1}, LimitedMaxDays = false});
            codes.Add("237", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 4, Days = 1}, LimitedMaxDays = false});
            codes.Add("240", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 6, Days = 1}, LimitedMaxDays = false});
            codes.Add("243", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 8, Days = 1}, LimitedMaxDays = false});
            codes.Add("244", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 8, Days = 1}, LimitedMaxDays = false});
            codes.Add("249", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 37.5, Days = 1}, LimitedMaxDays = false});
            codes.Add("250", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 4, Days = 1}, LimitedMaxDays = false});
            codes.Add("251", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 26, Days = 1}, LimitedMaxDays = false});
            codes.Add("252", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 15, Days = 1}, LimitedMaxDays = false});
            codes.Add("253", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 30, Days = 1}, LimitedMaxDays = false});
            codes.Add("254", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 45, Days = 1}, LimitedMaxDays = false});
            codes.Add("255", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 15, Days = 1}, LimitedMaxDays = false});
            codes.Add("256", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 30, Days = 1}, LimitedMaxDays = false});
            codes.Add("257", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 52.5, Days = 1}, LimitedMaxDays = false});
            codes.Add("258", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 21, Days = 5}, LimitedMaxDays = true});
            codes.Add("259", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 1, Days = 1}, LimitedMaxDays = false});
            codes.Add("260", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 12, Days = 1}, LimitedMaxDays = false});
            codes.Add("261", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 12, Days = 1}, LimitedMaxDays = false});
            // "262" has Days 7 with LimitedMaxDays false, which shows that the flag is set per
            // entry rather than derived from Days; its row gets LimitedPeriod 0.
            codes.Add("262", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 2, Days = 7}, LimitedMaxDays = false});
            codes.Add("263", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 8, Days = 1}, LimitedMaxDays = false});
            codes.Add("264", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 6, Days = 1}, LimitedMaxDays = false});
            codes.Add("266", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 2, Days = 1}, LimitedMaxDays = false});
            codes.Add("271", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 28, Days = 14}, LimitedMaxDays = true});
            // "272" adds a second period of Amount 1 over Days 1 after a first period of Amount 4
            // over Days 2. The loop writes PeriodNr 1 with LimitedPeriod 1 and PeriodNr 2 with
            // LimitedPeriod 0. "276" below carries the same values under a different key.
            codes.Add("272", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 4, Days = 2}, Period2 = new ShortDosePeriod() { Amount = 1, Days = 1}, LimitedMaxDays = false });
            codes.Add("273", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 6, Days = 3}, LimitedMaxDays = true});
            codes.Add("274", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 10, Days = 5}, LimitedMaxDays = true});
            codes.Add("275", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 4, Days = 1}, LimitedMaxDays = false});
            codes.Add("276", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 4, Days = 2}, Period2 = new ShortDosePeriod() { Amount = 1, Days = 1}, LimitedMaxDays = false });
            codes.Add("278", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 84, Days = 21}, LimitedMaxDays = true});
            codes.Add("279", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 20, Days = 5}, LimitedMaxDays = true});
            codes.Add("28", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 4, Days = 1}, LimitedMaxDays = false});
            codes.Add("280", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 6, Days = 1}, LimitedMaxDays = false});
            codes.Add("281", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 6, Days = 1}, LimitedMaxDays = false});
            codes.Add("283", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 8, Days = 1}, LimitedMaxDays = false});
            codes.Add("284", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 8, Days = 1}, LimitedMaxDays = false});
            codes.Add("285", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 5, Days = 1}, LimitedMaxDays = false});
            codes.Add("286", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 2.5, Days = 1}, LimitedMaxDays = false});
            codes.Add("287", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 5, Days = 1}, LimitedMaxDays = false});
            codes.Add("288", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 7.5, Days = 1}, LimitedMaxDays = false});
            codes.Add("289", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 10, Days = 1}, LimitedMaxDays = false});
            codes.Add("290", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 12.5, Days = 1}, LimitedMaxDays = false});
            codes.Add("291", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 5, Days = 1}, LimitedMaxDays = false});
            codes.Add("292", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 7.5, Days = 1}, LimitedMaxDays = false});
            codes.Add("293", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 10, Days = 1}, LimitedMaxDays = false});
            codes.Add("294", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 10, Days = 1}, LimitedMaxDays = false});
            codes.Add("295", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 2, Days = 1}, LimitedMaxDays = false});
            codes.Add("297", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 3, Days = 1}, LimitedMaxDays = false});
            codes.Add("298", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 4, Days = 1}, LimitedMaxDays = false});
            codes.Add("299", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 12, Days = 3}, LimitedMaxDays = true});
            codes.Add("3", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 2, Days = 1}, LimitedMaxDays = false});
            codes.Add("301", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 5, Days = 1}, LimitedMaxDays = false});
            codes.Add("302", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 4, Days = 1}, LimitedMaxDays = false});
            codes.Add("303", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 4, Days = 1}, LimitedMaxDays = false});
            codes.Add("304", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 6, Days = 1}, LimitedMaxDays = false});
            codes.Add("305", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 8, Days = 1}, LimitedMaxDays = false});
            codes.Add("306", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 20, Days = 1}, LimitedMaxDays = false});
            codes.Add("307", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 40, Days = 1}, LimitedMaxDays = false});
            codes.Add("308", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 60, Days = 1}, LimitedMaxDays = false});
            codes.Add("309", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 67.5, Days = 1}, LimitedMaxDays = false});
            // "31" has the same values as "109", 10 over 10 days with the flag true. Identical
            // values under different keys are accepted; only an identical key is rejected.
            codes.Add("31", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 10, Days = 10}, LimitedMaxDays = true});
            codes.Add("312", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 3, Days = 1}, LimitedMaxDays = false});
            codes.Add("313", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 9, Days = 3}, LimitedMaxDays = true});
            codes.Add("314", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 6, Days = 1}, LimitedMaxDays = false});
            codes.Add("319", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 11.25, Days = 1}, LimitedMaxDays = false});
            codes.Add("32", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 3, Days = 3}, LimitedMaxDays = true});
            codes.Add("320", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 3, Days = 1}, LimitedMaxDays = false});
            codes.Add("321", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 6, Days = 1}, LimitedMaxDays = false});
            codes.Add("322", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 9, Days = 1}, LimitedMaxDays = false});
            codes.Add("323", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 4, Days = 1}, LimitedMaxDays = false});
            codes.Add("324", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 12, Days = 3}, LimitedMaxDays = true});
            codes.Add("325", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 8, Days = 1}, LimitedMaxDays = false});
            codes.Add("328", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 12, Days = 1}, LimitedMaxDays = false});
            codes.Add("329", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 9, Days = 1}, LimitedMaxDays = false});
            codes.Add("33", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 6, Days = 6}, LimitedMaxDays = true});
            codes.Add("330", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 4, Days = 1}, LimitedMaxDays = false});
            codes.Add("331", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 8, Days = 1}, LimitedMaxDays = false});
            codes.Add("332", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 12, Days = 1}, LimitedMaxDays = false});
            codes.Add("333", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 40, Days = 1}, LimitedMaxDays = false});
            codes.Add("334", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 5, Days = 1}, LimitedMaxDays = false});
            codes.Add("335", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 10, Days = 1}, LimitedMaxDays = false});
            codes.Add("336", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 15, Days = 1}, LimitedMaxDays = false});
            codes.Add("337", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 105, Days = 7}, LimitedMaxDays = true});
            codes.Add("338", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 20, Days = 1}, LimitedMaxDays = false});
            codes.Add("339", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 10, Days = 1}, LimitedMaxDays = false});
            codes.Add("34", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 7, Days = 7}, LimitedMaxDays = true});
            codes.Add("340", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 30, Days = 3}, LimitedMaxDays = true});
            codes.Add("341", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 20, Days = 1}, LimitedMaxDays = false});
            codes.Add("342", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 15, Days = 1}, LimitedMaxDays = false});
            codes.Add("343", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 20, Days = 1}, LimitedMaxDays = false});
            codes.Add("344", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 6, Days = 1}, LimitedMaxDays = false});
            codes.Add("345", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 12, Days = 1}, LimitedMaxDays = false});
            // Amount need not relate to Days in any fixed way: "346" stores 252 over 14 days
            // exactly as given, and the code does no arithmetic on the pair.
            codes.Add("346", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 252, Days = 14}, LimitedMaxDays = true});
            codes.Add("347", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 14, Days = 1}, LimitedMaxDays = false});
            codes.Add("348", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 15, Days = 1}, LimitedMaxDays = false});
            codes.Add("349", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 22.5, Days = 1}, LimitedMaxDays = false});
            codes.Add("35", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 2, Days = 1}, LimitedMaxDays = false});
            codes.Add("350", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 15, Days = 1}, LimitedMaxDays = false});
            codes.Add("351", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 30, Days = 1}, LimitedMaxDays = false});
            codes.Add("352", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 7, Days = 1}, LimitedMaxDays = false});
            codes.Add("353", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 3, Days = 7}, LimitedMaxDays = false});
            codes.Add("354", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 2, Days = 1}, LimitedMaxDays = false});
            codes.Add("355", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 2, Days = 1}, LimitedMaxDays = false});
            codes.Add("356", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 8, Days = 1}, LimitedMaxDays = false});
            codes.Add("357", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 6, Days = 1}, LimitedMaxDays = false});
            codes.Add("358", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 1, Days = 7}, LimitedMaxDays = false});
            codes.Add("359", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 2, Days = 7}, LimitedMaxDays = false});
            codes.Add("361", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 24, Days = 4}, LimitedMaxDays = true});
            codes.Add("365", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 1, Days = 2}, LimitedMaxDays = false});
            codes.Add("366", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 3, Days = 7}, LimitedMaxDays = false});
            codes.Add("367", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 2, Days = 7}, LimitedMaxDays = false});
            codes.Add("37", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 6, Days = 3}, LimitedMaxDays = true});
            codes.Add("373", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 1, Days = 1}, LimitedMaxDays = false});
            codes.Add("374", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 4, Days = 1}, LimitedMaxDays = false});
            codes.Add("375", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 4, Days = 1}, LimitedMaxDays = false});
            codes.Add("376", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 5, Days = 1}, LimitedMaxDays = false});
            codes.Add("377", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 50, Days = 1}, LimitedMaxDays = false});
            codes.Add("378", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 5, Days = 1}, LimitedMaxDays = false});
            codes.Add("379", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 2, Days = 1}, LimitedMaxDays = false});
            codes.Add("38", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 2.5, Days = 1}, LimitedMaxDays = false});
            codes.Add("380", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 100, Days = 3}, LimitedMaxDays = true});
            codes.Add("381", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 3, Days = 1}, LimitedMaxDays = false});
            codes.Add("39", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 3, Days = 1}, LimitedMaxDays = false});
            codes.Add("4", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 2.5, Days = 1}, LimitedMaxDays = false});
            codes.Add("40", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 5, Days = 1}, LimitedMaxDays = false});
            codes.Add("41", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 1, Days = 2}, LimitedMaxDays = false});
            codes.Add("43", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 4, Days = 1}, LimitedMaxDays = false});
            codes.Add("44", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 2, Days = 7}, LimitedMaxDays = false});
            codes.Add("45", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 5, Days = 10}, LimitedMaxDays = true});
            codes.Add("46", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 1, Days = 2}, LimitedMaxDays = false});
            // Days can run well past a week, as with 60 here and 90 for "57". Days is an int, so
            // any whole number of days can be stored but fractions cannot.
            codes.Add("47", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 1, Days = 60}, LimitedMaxDays = false});
            codes.Add("48", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 1, Days = 14}, LimitedMaxDays = false});
            codes.Add("49", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 1, Days = 1}, LimitedMaxDays = false});
            codes.Add("5", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 3, Days = 1}, LimitedMaxDays = false});
            codes.Add("52", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 3, Days = 7}, LimitedMaxDays = false});
            codes.Add("53", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 5, Days = 7}, LimitedMaxDays = false});
            // Four-digit keys such as "5323" sit among the others only because of string order;
            // key length has no effect on how the row is written.
            codes.Add("5323", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 4, Days = 1}, LimitedMaxDays = false});
            // Like "11", "5326" has Days 1 with LimitedMaxDays true, so its row gets LimitedPeriod
            // 1, whereas most one-day entries get 0.
            codes.Add("5326", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 2, Days = 1}, LimitedMaxDays = true});
            codes.Add("54", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 5, Days = 7}, LimitedMaxDays = false});
            codes.Add("55", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 5, Days = 7}, LimitedMaxDays = false});
            codes.Add("56", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 2, Days = 1}, LimitedMaxDays = false});
            codes.Add("57", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 1, Days = 90}, LimitedMaxDays = false});
            codes.Add("58", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 1, Days = 21}, LimitedMaxDays = false});
            codes.Add("59", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 1, Days = 28}, LimitedMaxDays = false});
            codes.Add("6", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 4, Days = 1}, LimitedMaxDays = false});
            codes.Add("60", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 6, Days = 1}, LimitedMaxDays = false});
            codes.Add("61", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 6, Days = 1}, LimitedMaxDays = false});
            codes.Add("62", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 1, Days = 7}, LimitedMaxDays = false});
            codes.Add("63", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 1, Days = 7}, LimitedMaxDays = false});
            codes.Add("7", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 5, Days = 1}, LimitedMaxDays = false});
            codes.Add("79", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 3, Days = 1}, LimitedMaxDays = false});
            codes.Add("8", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 10, Days = 1}, LimitedMaxDays = false});
            codes.Add("82", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 4, Days = 1}, LimitedMaxDays = false});
            codes.Add("84", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 5, Days = 1}, LimitedMaxDays = false});
            codes.Add("85", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 6, Days = 1}, LimitedMaxDays = false});
            codes.Add("87", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 4, Days = 28}, LimitedMaxDays = true});
            codes.Add("88", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 3, Days = 1}, LimitedMaxDays = false});
            codes.Add("89", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 2, Days = 1}, LimitedMaxDays = false});
            codes.Add("9", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 2, Days = 1}, LimitedMaxDays = false});
            codes.Add("90", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 1, Days = 1}, LimitedMaxDays = false});
            codes.Add("91", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 3, Days = 1}, LimitedMaxDays = false});
            codes.Add("92", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 6, Days = 1}, LimitedMaxDays = false});
            codes.Add("93", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 1, Days = 1}, LimitedMaxDays = false});
            // Last entry. After this line nothing else adds to the dictionary, so the insert loop
            // below works over a fixed set.
            codes.Add("95", new ShortDoseEncoding() { Period1 = new ShortDosePeriod() { Amount = 77, Days = 77}, LimitedMaxDays = true});

            // One SqlCommand is created with empty text and reused for every insert, and its
            // CommandText and parameters are reset before each execution. The using block disposes
            // the command when the loop ends or throws, but leaves the connection to its owner.
            using (var command = new SqlCommand("", conn))
            {
                // Each key/value pair yields one or two INSERT statements. This method opens no
                // transaction of its own, so if an insert throws, the exception leaves Execute and
                // the rows written by earlier iterations are not removed here.
                foreach (var kv in codes)
                {
                    // CommandText must be set again on every pass because the period-2 branch
                    // below replaces it with the PeriodNr 2 statement. Without this line, every
                    // code processed after the first two-period code would write its first row
                    // with PeriodNr 2.
                    command.CommandText = "insert into KortdoseEncodingPeriods (KortdoseValue, Amount, Days, LimitedPeriod, PeriodNr) Values (@kv,@amount,@days,@limited,1)";
                    // Clearing removes the four parameters left from the previous statement;
                    // otherwise AddWithValue would append a second @kv, @amount, @days and
                    // @limited to the same collection.
                    command.Parameters.Clear();
                    // The key string becomes KortdoseValue. AddWithValue infers the SQL type from
                    // the .NET type, so this value goes out as a string parameter.
                    command.Parameters.AddWithValue("@kv", kv.Key);
                    // Period1 is read without a null check. Every entry in the table sets it, and
                    // an entry added without Period1 would throw NullReferenceException here.
                    command.Parameters.AddWithValue("@amount", kv.Value.Period1.Amount);
                    command.Parameters.AddWithValue("@days", kv.Value.Period1.Days);
                    // The first row's LimitedPeriod is 1 whenever a second period exists and
                    // otherwise follows LimitedMaxDays. Traced: "113" (Period2 set, flag false)
                    // gives 1, "109" (no Period2, flag true) gives 1, and "1" (no Period2, flag
                    // false) gives 0. The value is an int, 1 or 0, rather than a bool, so it goes
                    // out as an integer parameter.
                    command.Parameters.AddWithValue("@limited", kv.Value.Period2 != null ? 1 : (kv.Value.LimitedMaxDays ? 1 : 0));

                    // Runs the PeriodNr 1 insert before the second-period check, so a two-period
                    // code always has its first row written first. An exception here skips that
                    // code's second row and every later code.
                    command.ExecuteNonQuery();

                    // Only entries that set Period2 reach this branch; for every other entry the
                    // iteration ends after the single PeriodNr 1 row.
                    if (kv.Value.Period2 != null)
                    {
                        // PeriodNr is a literal 2 in the SQL text rather than a parameter, which
                        // is why this text differs from the first statement and has to be reset at
                        // the top of the loop.
                        command.CommandText = "insert into KortdoseEncodingPeriods (KortdoseValue, Amount, Days, LimitedPeriod, PeriodNr) Values (@kv,@amount,@days,@limited,2)";
                        // Cleared again because the four parameters of the PeriodNr 1 insert are
                        // still attached to the reused command.
                        command.Parameters.Clear();
                        // The same key as the first row, so both periods of a code share one
                        // KortdoseValue and are told apart only by PeriodNr.
                        command.Parameters.AddWithValue("@kv", kv.Key);
                        command.Parameters.AddWithValue("@amount", kv.Value.Period2.Amount);
                        command.Parameters.AddWithValue("@days", kv.Value.Period2.Days);
                        // The second row's LimitedPeriod comes straight from LimitedMaxDays, with
                        // no Period2 override. Every two-period code in the table has the flag set
                        // to false, so each of their PeriodNr 2 rows gets 0.
                        command.Parameters.AddWithValue("@limited", kv.Value.LimitedMaxDays ? 1 : 0);

                        // Writes the second row. A code therefore produces one row, plus one more
                        // if Period2 is set.
                        command.ExecuteNonQuery();
                    }
                }
            }
        }

        /// <summary>
        /// Holds one period's Amount and Days. It has no constructor logic or validation, so zero
        /// or negative values would be inserted as given.
        /// </summary>
        private class ShortDosePeriod
        {
            /// <summary>
            /// Sent as a double parameter; the table's literals include values such as 0.5 and
            /// 67.5.
            /// </summary>
            public double Amount { get; set; }
            /// <summary>
            /// Whole days only; the table uses values from 1 up to 90.
            /// </summary>
            public int Days { get; set; }
        }

        /// <summary>
        /// Groups up to two periods for one code plus the flag. Execute reads Period1
        /// unconditionally and reads Period2 only when it is non-null.
        /// </summary>
        private class ShortDoseEncoding
        {
            /// <summary>
            /// Required in practice, because the insert loop dereferences it for every entry.
            /// </summary>
            public ShortDosePeriod Period1 { get; set; }
            /// <summary>
            /// Null means a single period. When set, it adds a PeriodNr 2 row and also forces the
            /// PeriodNr 1 row's LimitedPeriod to 1.
            /// </summary>
            public ShortDosePeriod Period2 { get; set; }
            /// <summary>
            /// Defaults to false if omitted. It supplies LimitedPeriod for a single-period code's
            /// only row and for a two-period code's second row, but not for a two-period code's
            /// first row.
            /// </summary>
            public bool LimitedMaxDays { get; set; }
        }
    }
}
