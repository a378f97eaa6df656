using UnityEngine;

namespace Pelsalix.SkillDefs
{
    /// <summary>
    /// Used by <see cref="HasComponentSkillDef{T}"/> to pass a <typeparamref name="T"/> <see cref="Component"/>
    /// to the skill <see cref="EntityStates.EntityState"/>.
    /// </summary>
    public interface IHasSkillDefComponent<T>
    {
        /// <summary>
        /// Assigned once per state instance, before the state is returned to the state machine.
        /// </summary>
        T componentFromSkillDef { get; set; }
    }
}
