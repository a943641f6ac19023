/*
 * Registers a wrapper type for each of fifteen change event message types. Ten of them share the
 * generic CellChangeEvent wrapper. Add cell, upgrade cell, fertilize global craft, store global
 * craft and store cell craft queue item each get a dedicated wrapper. Init runs from
 * ChangeEventFactory's static constructor, so these pairs are in place the first time the factory
 * is used. Registering a message type that is already mapped has no effect, so each type keeps the
 * first wrapper listed for it.
 */
using Belsavel.CellBoard;
using Belsavel.GlobalCraftQueue;

namespace Belsavel.Core.ChangeEvents {

	public static class ChangeEventFactoryInit {

		public static void Init() {
			ChangeEventFactory.RegisterChangeEventWrapper(typeof(AddCellChangeEventMessage), typeof(AddCellChangeEvent));
			ChangeEventFactory.RegisterChangeEventWrapper(typeof(FertilizeBuildingChangeEventMessage), typeof(CellChangeEvent));
			ChangeEventFactory.RegisterChangeEventWrapper(typeof(MoveCellChangeEventMessage), typeof(CellChangeEvent));
			ChangeEventFactory.RegisterChangeEventWrapper(typeof(SellCellChangeEventMessage), typeof(CellChangeEvent));
			ChangeEventFactory.RegisterChangeEventWrapper(typeof(StoreCellChangeEventMessage), typeof(CellChangeEvent));
			ChangeEventFactory.RegisterChangeEventWrapper(typeof(TapOnCellChangeEventMessage), typeof(CellChangeEvent));
			ChangeEventFactory.RegisterChangeEventWrapper(typeof(UnstoreCellChangeEventMessage), typeof(CellChangeEvent));
			ChangeEventFactory.RegisterChangeEventWrapper(typeof(UpgradeCellChangeEventMessage), typeof(UpgradeCellChangeEvent));
			ChangeEventFactory.RegisterChangeEventWrapper(typeof(FertilizeCraftChangeEventMessage), typeof(CellChangeEvent));
			ChangeEventFactory.RegisterChangeEventWrapper(typeof(HarvestCraftChangeEventMessage), typeof(CellChangeEvent));
			ChangeEventFactory.RegisterChangeEventWrapper(typeof(StartCraftChangeEventMessage), typeof(CellChangeEvent));
			ChangeEventFactory.RegisterChangeEventWrapper(typeof(FertilizeGlobalCraftChangeEventMessage), typeof(FertilizeGlobalCraftChangeEvent));
			ChangeEventFactory.RegisterChangeEventWrapper(typeof(SellItemFromStorageChangeEventMessage), typeof(CellChangeEvent));
			ChangeEventFactory.RegisterChangeEventWrapper(typeof(StoreGlobalCraftChangeEventMessage), typeof(StoreGlobalCraftChangeEvent));
			ChangeEventFactory.RegisterChangeEventWrapper(typeof(StoreCellCraftQueueItemChangeEventMessage), typeof(StoreCellCraftQueueItemChangeEvent));
		}
	}
}
