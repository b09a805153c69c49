/*
 * Detects whether code runs inside a designer and appends diagnostic lines to log files.
 * IsInDesignMode works out its answer once and caches it in two static fields. The logging methods
 * serialize their file appends with a lock on the class's Type object.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows;

namespace FM.Client.Framework
{
	/// <summary>
	///     Provides helper functionality for MVVM implementations.
	/// </summary>
	public static class MvvmHelpers
	{
		/// <summary>
		/// Guards the lazy computation in IsInDesignMode; once set, later reads return the cached
		/// value without touching the process or property metadata again.
		/// </summary>
		private static bool isInDesignModeInitialized;
		private static bool isInDesignMode;

		public static bool IsInDesignMode
		{
			get
			{
				if (!isInDesignModeInitialized)
				{
					// Reads the default value of the property's metadata for FrameworkElement, not
					// the value on any particular element.
					isInDesignMode = (bool) DependencyPropertyDescriptor
						.FromProperty(DesignerProperties.IsInDesignModeProperty, typeof (FrameworkElement))
						.Metadata.DefaultValue;

					// we can't rely on DesignerProperties.IsInDesignMode when running as an VS add-in. Let's use a trick.
					if (!isInDesignMode && Process.GetCurrentProcess().ProcessName.StartsWith("devenv", StringComparison.Ordinal))
					{
						isInDesignMode = true;
					}

					isInDesignModeInitialized = true;
				}

				return isInDesignMode;
			}
		}

		/// <summary>
		/// Because of Conditional("DEBUG"), calls are left out of builds that don't define DEBUG.
		/// In a DEBUG build it still writes only while IsInDesignMode is true.
		/// </summary>
		[Conditional("DEBUG")]
		public static void DesignModeDebug(string message)
		{
			if (IsInDesignMode)
			{
				lock (typeof (MvvmHelpers))
				{
					using (var w = new StreamWriter(@"c:\temp\eResept Forskrivningsmodule Design-Time Debug.log", true))
					{
						w.WriteLine(message);
						w.Flush();
					}
				}
			}
		}

		[Conditional("DEBUG")]
		public static void DesignModeDebug(Exception e)
		{
			while (e.InnerException != null)
			{
				e = e.InnerException;
			}
		}

		/// <summary>
		/// Writes in every build and mode, unlike DesignModeDebug. The file sits in the user's temp
		/// folder and is opened for appending, so earlier lines are kept.
		/// </summary>
		public static void LogHiddenWindowsThatPreventClosing(string message)
		{
			lock (typeof (MvvmHelpers))
			{
				using (var w = new StreamWriter(Path.GetTempPath() + "eResept Forskrivningsmodule HiddenWindowsThatPreventClosing.log", true))
				{
					w.WriteLine(message);
					w.Flush();
				}
			}
		}
	}
}
