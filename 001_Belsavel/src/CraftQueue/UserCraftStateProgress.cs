/*
 * Progress of a queued craft, in order: None, Fertilized, Complete.
 */
namespace Belsavel.CraftQueue {

public enum UserCraftStateProgress {
  None,
  Fertilized,
  Complete
}

}
