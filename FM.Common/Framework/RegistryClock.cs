/*
 * Clock whose Now and Today both come from the FixedClock registry value, read on every access, so
 * the time does not advance unless that value changes.
 */
namespace FM.Common.Framework
{
	using System;

	public class RegistryClock : IClock
	{
		private readonly IDevTestRegistryProvider devTestRegistryProvider;

		public RegistryClock(IDevTestRegistryProvider devTestRegistryProvider)
		{
			this.devTestRegistryProvider = devTestRegistryProvider;
		}

		public DateTime Now
		{
			get
			{
				return this.devTestRegistryProvider.FixedClock;
			}
		}

		public DateTime Today
		{
			get
			{
				return this.devTestRegistryProvider.FixedClock.Date;
			}
		}
	}
}
