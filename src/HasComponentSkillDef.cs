using System.Diagnostics.CodeAnalysis;
using EntityStates;
using RoR2;
using RoR2.Skills;
using UnityEngine;

namespace Pelsalix.SkillDefs
{
    /// <summary>
    /// A custom skill def that is used to pass a <typeparamref name="T"/> <see cref="Component"/> to the skill <see cref="EntityState"/>,
    /// by implementing the <see cref="IHasSkillDefComponent{T}"/> interface in the skill state instantiated by this skill def.
    /// </summary>
    public abstract class HasComponentSkillDef<T> : SkillDef where T : MonoBehaviour
    {
        /// <summary>
        /// <see cref="SkillDef.BaseSkillInstanceData"/> but with a component object passed to it when assigned to the slot.
        /// </summary>
        public class InstanceData : BaseSkillInstanceData
        {
            /// <summary>
            /// Set by the subclass's OnAssigned override; null here passes null to every state
            /// created for this slot.
            /// </summary>
            public T componentFromSkillDef;
        }

        /// <inheritdoc cref="SkillDef.OnAssigned"/>
        public abstract override BaseSkillInstanceData OnAssigned([NotNull] GenericSkill skillSlot);

        /// <inheritdoc cref="SkillDef.InstantiateNextState"/>
        public override EntityState InstantiateNextState([NotNull] GenericSkill skillSlot)
        {
            var entityState = base.InstantiateNextState(skillSlot);
            // Direct cast: throws if the OnAssigned override returned any instance data other than
            // InstanceData.
            var instanceData = (InstanceData)skillSlot.skillInstanceData;

            // States that don't implement the interface are returned untouched, so one def can mix
            // plain and component-aware states.
            if (entityState is IHasSkillDefComponent<T> entityStateWithComponent)
            {
                entityStateWithComponent.componentFromSkillDef = instanceData.componentFromSkillDef;
            }

            return entityState;
        }
    }
}
