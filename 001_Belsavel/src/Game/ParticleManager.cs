/*
 * Exposes one shared, static Criteria<object> instance for particle-creation checks.
 */
using Belsavel.Core;

namespace Belsavel.Game {
    public static class ParticleManager {
        public static Criteria<object> ShouldCreateParticlesCriteria = new Criteria<object>();
    }
    
}
