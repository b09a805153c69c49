/*
 * Maps a single-character interaction relevance code to a severity level.
 */
using System;

using FM.Common.DataModel.Warnings;

namespace FM.Core.Repositories
{
    public static class WarningHelper
    {
        public static InteractionWarning.InteractionSeverity ConvertToSeverity(char relevance)
        {
            // Only the three digit characters are accepted; any other character, such as '0', '4'
            // or a space, throws ArgumentException naming it, so no default severity exists.
            switch (relevance)
            {
                case '1':
                    return InteractionWarning.InteractionSeverity.Mild;
                case '2':
                    return InteractionWarning.InteractionSeverity.Moderate;
                case '3':
                    return InteractionWarning.InteractionSeverity.Severe;
                default:
                    throw new ArgumentException($"Unknown interaction relevance [{relevance}]");
            }
        }
    }
}
