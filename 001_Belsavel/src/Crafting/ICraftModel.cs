/*
 * A running craft's name, maturity, elapsed and remaining time and fertilize cost, with actions to
 * start or fertilize it.
 */
namespace Belsavel.Crafting
{    
public interface ICraftModel {
	string CraftName { get; }
	int CraftMaturity { get; }
	int CraftTimeElapsed { get; }
	int CraftTimeRemaining { get; }
	int FertilizeCost { get; }
	
    bool StartCraft (int craftId);
    bool Fertilize ();
}

}
