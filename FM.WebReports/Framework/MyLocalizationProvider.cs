/*
 * Metadata provider that fills validation messages and display names for model properties from
 * translations whose keys start with "WebReports". The key set is loaded once into a static lookup
 * for the AppDomain's lifetime. A key outside that set is never sent to Translate. Each metadata
 * creation runs under the application-state lock, which is released before the metadata is
 * returned.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using FM.Common.Framework.I18N;

namespace FM.WebReports.Framework
{
    public class MyLocalizationProvider : DataAnnotationsModelMetadataProvider
    {
        const string TranslationGroup = "WebReports";
        static readonly I18NProperties I18N = I18NProperties.Instance;
        /// <summary>
        /// Used only as a set for membership tests; the key and the element are the same string.
        /// </summary>
        static readonly ILookup<string, string> TranslationKeys = I18N.GetTranslationKeys().Where(x => x.StartsWith(TranslationGroup)).ToLookup(x => x, x => x);

        protected override ModelMetadata CreateMetadata(IEnumerable<Attribute> attributes, Type containerType, Func<object> modelAccessor, Type modelType, string propertyName)
        {
            HttpContext.Current.Application.Lock();

            foreach (ValidationAttribute attribute in attributes.OfType<ValidationAttribute>())
            {
                // Attributes that already carry an explicit ErrorMessage keep it.
                if (attribute.ErrorMessage == null)
                {
                    string typeName = attribute.GetType().Name;
                    // Strips the "Attribute" suffix. A RequiredAttribute on DateFrom gives
                    // "Required", which becomes the key "WebReportsDateFromRequired".
                    string typeNameWithoutAttribute = typeName.Substring(0, typeName.IndexOf("Attribute"));

                    string translationKey = GetTranslationKey(String.Concat(propertyName, typeNameWithoutAttribute));
                    // Without a translation, the key itself becomes the message.
                    attribute.ErrorMessage = GetTranslatedValue(translationKey) ?? translationKey;
                }
            }

            ModelMetadata modelMetadata = base.CreateMetadata(attributes, containerType, modelAccessor, modelType, propertyName);

            string translationValue = GetTranslationKey(propertyName);
            string translatedValue = GetTranslatedValue(translationValue);
            // A translation always wins. Otherwise the key replaces only an empty display name, so
            // a name set by a display attribute is kept.
            if (translatedValue != null)
            {
                modelMetadata.DisplayName = translatedValue;
            }
            else if (string.IsNullOrEmpty(modelMetadata.DisplayName))
            {
                modelMetadata.DisplayName = translationValue;
            }

            HttpContext.Current.Application.UnLock();
            return modelMetadata;
        }

        static string GetTranslationKey(string key)
        {
            return String.Format("{0}{1}", TranslationGroup, key);
        }
        static string GetTranslatedValue(string key)
        {
            string value = null;
            // Returns null for keys outside the lookup; a known key whose translation is empty
            // returns the key itself.
            if (!String.IsNullOrEmpty(key) && TranslationKeys.Contains(key))
            {
                value = I18N.Translate(key);

                if (String.IsNullOrEmpty(value))
                {
                    value = key;
                }
            }
            return value;
        }
    }
}
