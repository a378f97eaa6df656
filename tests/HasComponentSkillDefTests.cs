/*
 * Checks that a HasComponentSkillDef passes the component made in OnAssigned to each state it
 * instantiates. Every test goes through Run, which sets the state type, stores OnAssigned's data
 * on a new slot and then instantiates. Aware states get that exact instance, plain states come
 * back as their own type, and instance data of another type makes instantiation throw
 * InvalidCastException.
 */
using System;
using EntityStates;
using RoR2;
using RoR2.Skills;
using UnityEngine;
using Xunit;

namespace Pelsalix.SkillDefs.Tests
{
    public class HasComponentSkillDefTests
    {
        public class Tracker : MonoBehaviour { }

        public class AwareState : EntityState, IHasSkillDefComponent<Tracker>
        {
            public Tracker componentFromSkillDef { get; set; }
        }

        public class PlainState : EntityState { }

        public class TrackerSkillDef : HasComponentSkillDef<Tracker>
        {
            /// <summary>
            /// Held in a field so that Assert.Same can confirm the state received this very
            /// instance.
            /// </summary>
            public Tracker tracker = new Tracker();

            public override BaseSkillInstanceData OnAssigned(GenericSkill skillSlot) =>
                new InstanceData { componentFromSkillDef = tracker };
        }

        public class WrongDataSkillDef : HasComponentSkillDef<Tracker>
        {
            /// <summary>
            /// Returns plain BaseSkillInstanceData rather than InstanceData, so instantiating the
            /// aware state is expected to throw.
            /// </summary>
            public override BaseSkillInstanceData OnAssigned(GenericSkill skillSlot) => new BaseSkillInstanceData();
        }

        private static EntityState Run(SkillDef def, Type stateType)
        {
            def.stateType = stateType;
            var slot = new GenericSkill();
            slot.skillInstanceData = def.OnAssigned(slot);
            return def.InstantiateNextState(slot);
        }

        [Fact]
        public void AwareStateReceivesTheComponentFromOnAssigned()
        {
            var def = new TrackerSkillDef();
            var state = Assert.IsType<AwareState>(Run(def, typeof(AwareState)));
            Assert.Same(def.tracker, state.componentFromSkillDef);
        }

        [Fact]
        public void PlainStateFromTheSameDefComesBackUntouched()
        {
            var def = new TrackerSkillDef();
            Assert.IsType<AwareState>(Run(def, typeof(AwareState)));
            // Run overwrites the shared def's stateType, so this checks that a plain state still
            // comes back after an aware one.
            Assert.IsType<PlainState>(Run(def, typeof(PlainState)));
        }

        [Fact]
        public void OtherInstanceDataThrowsInvalidCast()
        {
            Assert.Throws<InvalidCastException>(() => Run(new WrongDataSkillDef(), typeof(AwareState)));
        }
    }
}
