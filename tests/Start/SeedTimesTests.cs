using System.IO;
using Belsavel.Stubs.Server;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Belsavel.Tests.Start
{
	public class SeedTimesTests
	{
		/// <summary>
		/// The seed's times count from the server stand-in's start: "now+N" and "now-N" are that moment
		/// plus or minus N seconds, other strings stay; a malformed time stops the load.
		/// </summary>
		[Fact]
		public void NowPlusOrMinusSecondsCountFromTheStartAndAMalformedTimeStopsTheLoad()
		{
			JToken data = JToken.Parse("{ \"startTime\": \"now-60\", \"bracketEndTimes\": [\"now\", \"now+3600\"], \"title\": \"nowhere\" }");
			Seed.Times(data, 1000);

			Assert.Equal(940, (long)data["startTime"]);
			Assert.Equal(new long[] { 1000, 4600 }, data["bracketEndTimes"].ToObject<long[]>());
			Assert.Equal("nowhere", (string)data["title"]);
			Assert.Throws<InvalidDataException>(() => Seed.Times(JToken.Parse("{ \"endTime\": \"now+1h\" }"), 1000));
		}
	}
}
