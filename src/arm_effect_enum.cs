/*
 * Effect codes numbered 0 to 5 by position; EFFECT_OFF is 0 and EFFECT_FLICK is 5.
 */
using UnityEngine;

public enum arm_effect_enum
{
    EFFECT_OFF,
    EFFECT_CONSTANTLY_BRIGHT,
    EFFECT_RISING_ARROW,
    EFFECT_CHARGE,
    EFFECT_GAMEBUFF_BAR,
    EFFECT_FLICK
};
