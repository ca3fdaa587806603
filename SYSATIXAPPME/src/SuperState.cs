/*
 * Plain data for a super-state link: key, factor, entry limits and two flags.
 */
namespace SYSATIX.APP.ME
{
	public class SuperState
	{
		public string superStateSK { get; set; }
		public double factor { get; set; }
		public int minimumEntry { get; set; }
		public int maximumEntry { get; set; }
		public bool correctRoundingErrors { get; set; }
		public bool ignoreFutureDates { get; set; }
	}
}
