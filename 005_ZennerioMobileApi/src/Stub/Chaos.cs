/*
 * Simulates an unreliable backend. Mimic sleeps for a random time below the static MaxWaitTime,
 * then throws depending on the static Level and the current millisecond; both settings apply to
 * every caller at once.
 */
using System;

namespace Zennerio.Mobile.Api.Stub
{
	public class Chaos
	{
		#region Chaos Framework
		public static TimeSpan MaxWaitTime { get; set; }
		public static ChaosLevel Level { get; set; }
		public enum ChaosLevel
		{
			Light,
			Medium,
			High,
			Havoc
		}

		public static void Mimic()
		{
			Random rnd = new Random();
			// Next's upper bound is exclusive, so 10 s yields 0–9,999 ms. A MaxWaitTime left at
			// zero means no wait.
			int waitTime = rnd.Next(System.Convert.ToInt32(MaxWaitTime.TotalMilliseconds));
			System.Threading.Thread.Sleep(waitTime);
			// The millisecond is read after the sleep. Multiples of 15 occur 67 times in 0–999
			// (about 6.7%); multiples of 10, 5 and 2 give 10%, 20% and 50%.
			switch (Level)
			{
				case ChaosLevel.Light:
					if (DateTime.Now.Millisecond % 15 == 0)
					{
						throw new Exception("Something happened and an exception was thrown");
					}
					break;
				case ChaosLevel.Medium:
					if (DateTime.Now.Millisecond % 10 == 0)
					{
						throw new Exception("Something happened and an exception was thrown");
					}
					break;
				case ChaosLevel.High:
					if (DateTime.Now.Millisecond % 5 == 0)
					{
						throw new Exception("Something happened and an exception was thrown");
					}
					break;
				case ChaosLevel.Havoc:
					if (DateTime.Now.Millisecond % 2 == 0)
					{
						throw new Exception("Something happened and an exception was thrown");
					}
					break;
				default:
					break;
			}
		}
		#endregion
	}
}
