/*
 * Wraps ReaderWriterLockSlim entry in disposable handles, so a using block enters a read,
 * upgradeable-read or write lock and exits it when the block ends, even on exceptions.
 */
namespace FM.Common.Framework
{
	using System;
	using System.Threading;

	public static class ReaderWriterLockSlimExtensions
	{
		public static IDisposable Read(this ReaderWriterLockSlim rwl)
		{
			rwl.EnterReadLock();
			return new ExitLockOnDispose(rwl.ExitReadLock);
		}

		public static IDisposable UpgradeableRead(this ReaderWriterLockSlim rwl)
		{
			rwl.EnterUpgradeableReadLock();
			return new ExitLockOnDispose(rwl.ExitUpgradeableReadLock);
		}

		public static IDisposable Write(this ReaderWriterLockSlim rwl)
		{
			rwl.EnterWriteLock();
			return new ExitLockOnDispose(rwl.ExitWriteLock);
		}

		private class ExitLockOnDispose : IDisposable
		{
			private readonly Action action;

			public ExitLockOnDispose(Action action)
			{
				this.action = action;
			}

			public void Dispose()
			{
				// Exits the entered lock, so each handle should be disposed once, on the thread
				// that entered it.
				this.action();
			}
		}
	}
}
