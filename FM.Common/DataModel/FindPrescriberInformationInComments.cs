/*
 * Pulls prescriber details out of free-text comments that embed JSON. ParseComment uses
 * FindJsonObjectStrings to cut candidate object strings out of the text and Deserialize to turn
 * each into a PrescriberInformation. It returns the first one that has both HprId and FullName. No
 * state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Text;
using System.Text.RegularExpressions;

namespace FM.Common.DataModel
{
    public class FindPrescriberInformationInComments : IFindPrescriberInformationInComments
    {
        public PrescriberInformation ParseComment(string comment)
        {
            if (string.IsNullOrWhiteSpace(comment))
            {
                return null;
            }

            // The query is lazy, so FirstOrDefault stops deserializing at the first candidate that
            // passes the filter. Candidates that fail to parse arrive as null and are dropped
            // here.
            var parsedObjects = FindJsonObjectStrings(comment)
                .Select(json => Deserialize<PrescriberInformation>(json))
                .Where(prescriberInfo =>
                        prescriberInfo != null &&
                        !string.IsNullOrWhiteSpace(prescriberInfo.HprId) &&
                        !string.IsNullOrWhiteSpace(prescriberInfo.FullName)
                    );

            return parsedObjects.FirstOrDefault();
        }

        public IList<string> FindJsonObjectStrings(string comment)
        {
            // The pattern matches an opening brace, two more characters, then the shortest run
            // without an opening brace up to a closing brace. A flat object such as
            // {"HprId":"1","FullName":"A"} comes out whole. For {"a":{"b":1}} only {"b":1}
            // matches.
            Regex jsonToObjectCaptureGroupRegex = new Regex("{[^{].[^{]*?}");

            var allMatches = jsonToObjectCaptureGroupRegex.Matches(comment);
            var matchesCollection =
                allMatches.Cast<Match>().Where(match => match.Success).Select(match => match.Value).ToList();
            return matchesCollection;
        }

        public T Deserialize<T>(string json)
        {
            T instance = Activator.CreateInstance<T>();

            using (MemoryStream ms = new MemoryStream(Encoding.Unicode.GetBytes(json)))
            {
                DataContractJsonSerializer ser = new DataContractJsonSerializer(instance.GetType());
                // Any exception while reading, such as malformed JSON, becomes default(T), which
                // is null for a class. T needs a public parameterless constructor because of
                // Activator.CreateInstance.
                try
                {
                    instance = (T)ser.ReadObject(ms);
                }
                catch
                {
                    instance = default(T);
                }

                return instance;
            }
        }
    }
}
