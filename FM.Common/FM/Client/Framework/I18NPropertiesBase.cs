/*
 * Base for localized text lookup. Subclasses register each key with a default text through Define,
 * and the static constructor loads the embedded Norwegian XML translations once per process.
 * Translate returns the loaded text, or the default wrapped in tildes when that text is absent or
 * blank. In translate mode it returns the key with its placeholders instead. The class can also
 * export every defined key with its loaded and default text as XML. It also offers date formatting
 * helpers that follow the current culture.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using FM.Client.Framework;
using FM.Common.Framework;

namespace FM.Client.Framework
{
   public abstract class I18NPropertiesBase
   {
      #region Constructor & Intialization

      /// <summary>
      /// Keyed by translation id. Holds every id callers may translate, plus the default text used
      /// as a fallback and placeholder source.
      /// </summary>
      private static readonly IDictionary<string, string> DefaultTranslations = new Dictionary<string, string>();
      private static readonly IDictionary<string, string> Translations;

      private bool forceTranslateMode;

      /// <summary>
      /// A duplicate key throws ArgumentException from Dictionary.Add. TranslateMode always reads
      /// this entry, and NormalMode reads it when the loaded text is missing, so an undefined id
      /// throws KeyNotFoundException.
      /// </summary>
      protected static void Define(string key, string defaultValue)
      {
         DefaultTranslations.Add(key, defaultValue);
      }

      /// <summary>
      /// A missing resource throws InvalidOperationException here, which the runtime surfaces as
      /// TypeInitializationException on first use of the type.
      /// </summary>
      static I18NPropertiesBase()
      {
         Translations = LoadTranslations("no");
      }

      protected I18NPropertiesBase()
      {
      }
      #endregion

      #region ForceTranslateModeForUnitTestPurposes

      /// <summary>
      /// The unit-test flag overrides the registry setting; once forced, it cannot be turned off
      /// for that instance.
      /// </summary>
      private bool IsInTranslateMode
      {
         get
         {
            return forceTranslateMode || clientRegistryProvider.IsInTranslateMode;
         }
      }

      internal void ForceTranslateModeForUnitTestPurposes()
      {
         forceTranslateMode = true;
      }
      #endregion

      #region Translate

      public string Translate(string id)
      {
         return !IsInTranslateMode ? NormalMode(id) : TranslateMode(id);
      }

      /// <summary>
      /// Appends a marker for each placeholder from {0} upward, stopping at the first missing
      /// index. Example: id "Greet" with default "Hi {0} {1}" gives "Greet [{0}] [{1}]", while a
      /// default of "{0} {2}" gives only "Greet [{0}]".
      /// </summary>
      private static string TranslateMode(string id)
      {
         var translation = id;
         var defaultvalue = DefaultTranslations[id];
         for (var i = 0; defaultvalue.Contains("{" + i + "}"); i++)
         {
            translation += " [{" + i + "}]";
         }
         return translation;
      }

      /// <summary>
      /// Example: if "Save" has default "Lagre" and its loaded value is absent, empty or
      /// whitespace, the result is "~Lagre~".
      /// </summary>
      private static string NormalMode(string id)
      {
         string translation = null;
         if ((Translations.ContainsKey(id)))
         {
            translation = Translations[id];
         }
         if (string.IsNullOrWhiteSpace(translation))
         {
            //this will make the translation visible to the testing people.
            translation = "~" + DefaultTranslations[id] + "~";
         }
         return translation;
      }
      #endregion

      #region ImplementINotificationObject

      private readonly IClientRegistryProvider clientRegistryProvider = new ClientRegistryProvider();
      #endregion

      #region LoadTranslations

      /// <summary>
      /// Reads the resource named namespace + ".translations-" + language + ".xml". Each string
      /// element must have an id child. A missing value child is stored as empty, which NormalMode
      /// treats as untranslated. A repeated id throws on Add.
      /// </summary>
      private static IDictionary<string, string> LoadTranslations(string language)
      {
         var translationDictionary = new Dictionary<string, string>();
         var streamName = "translations-" + language + ".xml";
         var stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(typeof(I18NPropertiesBase).Namespace + "." + streamName);
         if (stream != null)
         {
            var xd = XDocument.Load(stream);
            // ReSharper disable PossibleNullReferenceException
            foreach (var stringElement in xd.Root.Elements("string"))
            // ReSharper restore PossibleNullReferenceException
            {
               var stringId = stringElement.Element("id").Value;
               var stringValue = stringElement.Element("value") != null ? stringElement.Element("value").Value : string.Empty;
               translationDictionary.Add(stringId, stringValue);
            }
            stream.Close();
         }
         else
         {
            throw new InvalidOperationException(string.Format("Unable to locate translation file '{0}'.", streamName));
         }
         return translationDictionary;
      }

      /// <summary>
      /// Output is sorted by key and covers only keys registered through Define. File entries with
      /// no definition are left out, and defined keys with no loaded text get an empty value.
      /// </summary>
      public static XDocument GetTranslationDocument(string language)
      {
         var translationDictionary = LoadTranslations("no");
         var defaultTranslations = DefaultTranslations;

         var xtranslations = new XElement("translations");
         foreach (var key in defaultTranslations.Keys.OrderBy(key => key))
         {
            string xvalue;
            translationDictionary.TryGetValue(key, out xvalue);
            var xdefault = defaultTranslations[key];

            xtranslations.Add(new XElement("string", new XElement("id", key), new XElement("value", xvalue ?? string.Empty),
               new XElement("default", xdefault)));
         }

         return new XDocument(xtranslations);
      }

      /// <summary>
      /// ToList returns a new list, so changes to it do not affect the registered keys.
      /// </summary>
      public IList<string> GetTranslationKeys()
      {
         return DefaultTranslations.Keys.ToList();
      }
      #endregion
      #region Datetime
      public string ShortDate(DateTime date)
      {
         return date.ToString("d"); //09.11.2003
      }

      /// <summary>
      /// No date gives an empty text.
      /// </summary>
      public string ShortDate(DateTime? date)
      {
         return date.HasValue ? ShortDate(date.Value) : string.Empty;
      }

      public string ShortDateTime(DateTime dateTime)
      {
         return dateTime.ToString("g"); //09.11.2003 19:20
      }

      public string LongDate(DateTime date)
      {
         return date.ToString("D"); //09. november 2003
      }

      public string ShortDateLongTime(DateTime dateTime)
      {
         return dateTime.ToString("G"); //09.11.2003 19:20:30
      }

      public string FullDateTime(DateTime dateTime)
      {
         return dateTime.ToString("F"); //09. november 2003 19:20:30
      }

      public string ShortTime(DateTime dateTime)
      {
         return dateTime.ToString("t"); //19:20
      }

      /// <summary>
      /// Compares calendar dates only. A time earlier today shows as time alone, and any other day
      /// shows date and time.
      /// </summary>
      public string UserFriendlyDateTime(DateTime dateTime, IClock clock)
      {
         var now = clock.Today;
         return now.Date == dateTime.Date ? ShortTime(dateTime) : ShortDateTime(dateTime);
      }
      #endregion
   }
}
