/*
 * Extension that turns a V2013_10_08 Dosering into the dose converter's Dosering by handing its
 * untyped XML to the resolved V25-to-V24 document converter and casting the result.
 */
using VALMEBEX.Common.DataModel.DocumentConverter.V25ToV24;
using FM.Common.Framework;
using Alvitia.DoseConverter.DataModel.Forskrivning.V2010_04_01;

namespace FM.Common.Utilities.DoseConverter
{
    public static class DoseConverterCasts
    {
        public static Dosering ToDoseConverterDosering(this FM.Common.DataModel.Forskrivning.V2013_10_08.Dosering dosering)
        {
            if (dosering == null)
            {
                // A null input gives null without creating a service locator.
                return null;
            }

            var locator = new StructureMapServiceLocator();
            return (Dosering) locator.Get<IForskrivningV25ToV24DocumentConverter>().ConvertDocument(dosering.Untyped);
        }
    }
}
