/*
 * Holds the actor prefab, the hero's controller and the enemies' holder, all set up by
 * SceneBuilder.
 */
using UnityEngine;

public class ActorsCtrl : MonoBehaviour
{
    public GameObject actorPrefab;
    public GunActorCtrl heroActorCtrl;
    public EnemyActorsCtrl enemyActorsCtrl;
}
