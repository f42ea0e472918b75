/*
 * Creates the enemy actor objects when the component wakes, so GunEnemySpawn can later bind its
 * pooled actors to them. Each copy is parented under this object.
 */
using UnityEngine;

public class EnemyActorsCtrl : MonoBehaviour
{
    public ActorsCtrl actorsCtrl;

    [HideInInspector]
    public GunActorCtrl[] enemyDogfaces;
    [HideInInspector]
    public GunActorCtrl enemyBoss;

    void Awake()
    {
        // One boss and cMaxDogface grunt controllers are built from the same prefab.
        GameObject go = GameObject.Instantiate(actorsCtrl.actorPrefab);
        go.transform.SetParent(this.gameObject.transform);
        enemyBoss = go.GetComponent<GunActorCtrl>();

        // Length cMaxDogface, matching the loop in GunEnemySpawn.InitDogface that reads one
        // controller per index.
        enemyDogfaces = new GunActorCtrl[GunEnemySpawn.cMaxDogface];
        for (int i = 0; i < GunEnemySpawn.cMaxDogface; i++)
        {
            go = GameObject.Instantiate(actorsCtrl.actorPrefab);
            go.transform.SetParent(this.gameObject.transform);
            enemyDogfaces[i] = go.GetComponent<GunActorCtrl>();
        }
    }
}
