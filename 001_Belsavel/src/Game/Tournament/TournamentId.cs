namespace Belsavel.Game.Tournament
{

/// <summary>
/// Identifies a tournament; a bracket value present, even 0, marks it as a flash tournament.
/// </summary>
public struct TournamentId
{
    public TournamentId(int? tournamentId, int? flashBracketId = null)
    {
        _tournamentId = tournamentId;
        _flashBracketId = flashBracketId;
    }
    
    // There is also the "pending" qualification bracket, in which case Id will be 0,
    // and FlashBracketId will also be zero.
    // If the flash bracket id is nonzero, this is a real one.
    public int Id { get { return _tournamentId == null ? 0 : (int)_tournamentId; } }
    /// <summary>
    /// A missing bracket reads as 0 just like a pending bracket, so use IsFlashTournament to tell
    /// them apart.
    /// </summary>
    public int FlashBracketId { get { return _flashBracketId == null ? 0 : (int)_flashBracketId; } }
    /// <summary>
    /// Valid when either value is present.
    /// </summary>
    public bool IsValid { get { return (_tournamentId != null || _flashBracketId != null); } }
    public bool IsFlashTournament { get { return _flashBracketId != null; } }
    public bool IsPotentialFlashTournamentBracket { get { return IsFlashTournament && FlashBracketId == 0; } }
    
    int? _tournamentId;
    int? _flashBracketId;
}

}
