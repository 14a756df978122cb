/*
 * Carries the chosen effect code, starting at the effect factory's default.
 */
using Factory;

namespace Info {
    public class EffectInfo {
        public int value = EffectFactory.EFFECT_DEFAULT;
    }
}
