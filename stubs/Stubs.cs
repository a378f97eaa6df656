// Plain stand-in for the engine and game types the library calls; not the real engine or game.
using System;
using EntityStates;
using RoR2;

namespace UnityEngine
{
    public class Component { }

    public class MonoBehaviour : Component { }
}

namespace EntityStates
{
    public class EntityState { }
}

namespace RoR2
{
    public class GenericSkill
    {
        public Skills.SkillDef.BaseSkillInstanceData skillInstanceData;
    }
}

namespace RoR2.Skills
{
    public class SkillDef
    {
        public Type stateType;

        public class BaseSkillInstanceData { }

        public virtual BaseSkillInstanceData OnAssigned(GenericSkill skillSlot) => null;

        public virtual EntityState InstantiateNextState(GenericSkill skillSlot) => (EntityState)Activator.CreateInstance(stateType);
    }
}
