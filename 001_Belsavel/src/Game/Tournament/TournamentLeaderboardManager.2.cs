namespace Belsavel.Game.Tournament
{
}
