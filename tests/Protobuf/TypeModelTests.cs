/*
 * Checks the message serializer. A populated BingoUserAchievementsMessage survives a round trip
 * with its scalar, negative, repeated and map fields intact. Bytes of a field the type does not
 * declare, placed ahead of known data, are skipped. A subclass stored in a message-typed field
 * makes serialization throw. ProtobufInit.Initialize runs before each sample message is built.
 */
using System;
using System.IO;
using System.Linq;
using Belsavel.Core.Initialization;
using Belsavel.Core.Protobuf;
using Belsavel.Game.Bingo;
using Xunit;

namespace Belsavel.Tests.Protobuf
{
	public class TypeModelTests
	{
		/// <summary>
		/// Adds nothing to IntToIntDictionaryMessage; only its runtime type differs from the
		/// field's declared type.
		/// </summary>
		class DerivedMapMessage : IntToIntDictionaryMessage
		{
		}

		/// <summary>
		/// Builds the shared sample message, whose map holds 2 under key 7 and 5 under key 9.
		/// </summary>
		static BingoUserAchievementsMessage Achievements()
		{
			ProtobufInit.Initialize();
			var message = new BingoUserAchievementsMessage
			{
				cardsBingoed = 3,
				highestTournamentRank = -1,
				powerUpsUsed = new PowerUpUseListMessage { values = new[] { new PowerUpUseMessage(), new PowerUpUseMessage() } },
				bonusDaubs = new IntToIntDictionaryMessage()
			};
			message.bonusDaubs.data[7] = 2;
			message.bonusDaubs.data[9] = 5;
			return message;
		}

		[Fact]
		public void RoundTripsScalarsNestedRepeatedAndMapFields()
		{
			byte[] bytes = ProtobufMessage.Serialize(Achievements());
			var read = ProtobufMessage.Deserialize<BingoUserAchievementsMessage>(bytes);

			Assert.Equal(3, read.cardsBingoed);
			Assert.Equal(-1, read.highestTournamentRank);
			Assert.Equal(2, read.powerUpsUsed.values.Length);
			Assert.Equal(new[] { 7, 9 }, read.bonusDaubs.data.Keys.OrderBy(k => k));
			Assert.Equal(5, read.bonusDaubs.data[9]);
		}

		[Fact]
		public void SkipsAFieldItDoesNotKnow()
		{
			var stream = new MemoryStream();
			// Three bytes the message type does not declare are written ahead of a valid message,
			// so reading must step past them to reach the known fields.
			stream.Write(new byte[] { 0xF8, 0x06, 0x2A }, 0, 3);
			byte[] known = ProtobufMessage.Serialize(Achievements());
			stream.Write(known, 0, known.Length);

			var read = ProtobufMessage.Deserialize<BingoUserAchievementsMessage>(stream.ToArray());

			Assert.Equal(3, read.cardsBingoed);
			Assert.Equal(2, read.bonusDaubs.data[7]);
		}

		[Fact]
		public void RefusesToWriteASubclass()
		{
			BingoUserAchievementsMessage message = Achievements();
			message.bonusDaubs = new DerivedMapMessage();

			// ThrowsAny accepts InvalidOperationException or any type derived from it.
			Assert.ThrowsAny<InvalidOperationException>(() => ProtobufMessage.Serialize(message));
		}
	}
}
