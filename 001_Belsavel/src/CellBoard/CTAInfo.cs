/*
 * Looks up a state's prefab name in the loaded CTA data, returning null when the state is absent.
 */
using Belsavel.Core;
using Belsavel.Core.Protobuf;
using UnityEngine;

namespace Belsavel.CellBoard
{
	public class CTAInfo : GameContextModel<CTAInfoMessage, CTAInfo>
	{
		public string PrefabNameForState(string stateName)
		{
			string prefabName = null;
			Data.data.TryGetValue(stateName, out prefabName);
			return prefabName;
		}
	}
}
