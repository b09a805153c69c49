/*
 * Creates Tilbakekalling elements from a resept id, merknad, new resept id and reason code, and
 * updates an existing one, optionally with a new resept id; both use the base XTypedElement type.
 */
using FM.Common.DataModel;
using TilbakekallingType = FM.Common.DataModel.M5.V2013_04_16.Tilbakekalling;
using Xml.Schema.Linq;

namespace FM.Core.Businesslogic.Resept
{
    public interface IRecallGenerator
{
        XTypedElement NewTilbakekalling(string reseptId, string merknad, string newReseptId, CodedValue reason);
        XTypedElement UpdateTilbakekalling(XTypedElement tilbakekalling, string newReseptId = null);
    }
}
