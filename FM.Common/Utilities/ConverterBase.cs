/*
 * Base for the package/dose converters. It keeps the injected coding systems and exposes a unit
 * mapping table. The outer key is a package size unit and the inner key is a dose unit. Each value
 * pairs the galenic form the mapping is limited to (null means any form) with the number of dose
 * units in one package unit.
 */
using System;
using System.Collections.Generic;
using FM.Common.DataModel;

namespace FM.Common.Utilities
{
    public class ConverterBase
    {
        protected readonly ICodingSystems codingSystems;

        public ConverterBase(ICodingSystems codingSystems)
        {
            this.codingSystems = codingSystems;
        }

        public Dictionary<CodedValue, Dictionary<CodedValue, Tuple<CodedValue, int>>> AllMappings
        {
            get
            {
                // A new table is built on every read, so each converter call that reads
                // AllMappings twice builds it twice. L maps to Ml with factor 1000 for any form,
                // Ml maps to Ml with factor 1 only for Mikstur, and Stk maps each listed countable
                // dose unit one to one. The initializer calls Add, so two keys that compare equal
                // in one dictionary throw ArgumentException when the property is read.
                return new Dictionary<CodedValue, Dictionary<CodedValue, Tuple<CodedValue, int>>>
                {
                    {
                        codingSystems.PackageSizeUnit.L,
                        new Dictionary<CodedValue, Tuple<CodedValue, int>>
                        {
                            { codingSystems.DoseringEnhet.Ml, new Tuple<CodedValue, int>(null, 1000) }
                        }
                    },
                    {
                        codingSystems.PackageSizeUnit.Ml,
                        new Dictionary<CodedValue, Tuple<CodedValue, int>>
                        {
                            { codingSystems.DoseringEnhet.Ml, new Tuple<CodedValue, int>(codingSystems.Form.Mikstur, 1) }
                        }
                    },
                    {
                        codingSystems.PackageSizeUnit.Stk,
                        new Dictionary<CodedValue, Tuple<CodedValue, int>>
                        {
                            { codingSystems.DoseringEnhet.Kapsel, new Tuple<CodedValue, int>(null, 1) },
                            { codingSystems.DoseringEnhet.Klyster, new Tuple<CodedValue, int>(null, 1) },
                            { codingSystems.DoseringEnhet.Stikkpille, new Tuple<CodedValue, int>(null, 1) },
                            { codingSystems.DoseringEnhet.Tablett, new Tuple<CodedValue, int>(null, 1) },
                            { codingSystems.DoseringEnhet.Plaster, new Tuple<CodedValue, int>(null, 1) },
                            { codingSystems.DoseringEnhet.Tyggetablett, new Tuple<CodedValue, int>(null, 1) },
                            { codingSystems.DoseringEnhet.Vagitorie, new Tuple<CodedValue, int>(null, 1) },
                            { codingSystems.DoseringEnhet.Vaginalring, new Tuple<CodedValue, int>(null, 1) }
                        }
                    }
                };
            }
        }
    }
}
