/*
 * Builds a Lantern skill def, assigns it to a new slot, instantiates the next state and prints the
 * Lantern that this state received from the def.
 */
#:project ../src
#:property Nullable=disable
using EntityStates;
using Pelsalix.SkillDefs;
using RoR2;
using UnityEngine;

var def = new LanternSkillDef { stateType = typeof(LanternState) };
var slot = new GenericSkill();
// OnAssigned's data must be on the slot before instantiation, because the state takes its Lantern
// from it.
slot.skillInstanceData = def.OnAssigned(slot);
var state = (LanternState)def.InstantiateNextState(slot);
Console.WriteLine($"LanternState received: {state.componentFromSkillDef}");

class Lantern : MonoBehaviour { }

class LanternState : EntityState, IHasSkillDefComponent<Lantern>
{
    public Lantern componentFromSkillDef { get; set; }
}

class LanternSkillDef : HasComponentSkillDef<Lantern>
{
    public override BaseSkillInstanceData OnAssigned(GenericSkill skillSlot) =>
        new InstanceData { componentFromSkillDef = new Lantern() };
}
