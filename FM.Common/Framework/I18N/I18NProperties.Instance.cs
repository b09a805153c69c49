/*
 * Keeps one shared I18NProperties object, which the static constructor builds before the class is
 * first used.
 */
using System.Collections.Concurrent;
using System.Resources;
using FM.Common.Utilities;
using FM.Client.Framework;

namespace FM.Common.Framework.I18N
{
	public partial class I18NProperties : I18NPropertiesBase
	{
		/// <summary>
		/// Only code inside this class can replace the shared object.
		/// </summary>
		public static I18NProperties Instance { get; private set; }

		static I18NProperties()
		{
			Instance = new I18NProperties();
		}
	}
}
