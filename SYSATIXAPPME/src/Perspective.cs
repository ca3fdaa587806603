/*
 * Pairs employee and perspective keys with a State list, initially empty.
 */
using System.Collections.Generic;

namespace SYSATIX.APP.ME
{
	public class Perspective
	{
		public string employeeSk { get; set; }
		public string perspectiveSk { get; set; }
		public List<State> states = new List<State> ();
	}
}
