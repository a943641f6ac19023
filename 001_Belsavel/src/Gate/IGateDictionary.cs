/*
 * An enumerable set of gates with lookup by source id.
 */
using System.Collections;
using System.Collections.Generic;

namespace Belsavel.Gate
{
	public interface IGateDictionary : IEnumerable<IGate> 
	{
		IGate LoadBySourceId(int sourceId);
	}
}
