/*
 * Holds movement speed constants: a general one and a faster one for the hero.
 */
using UnityEngine;

public class GunActorParam
{
    public const float cMoveSpeed = 10f;
    public const float cHeroMoveSpeed = 16f;
}
