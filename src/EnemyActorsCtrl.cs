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
        // One boss and two grunt controllers are built from the same prefab; the count of two must
        // match GunEnemySpawn.cMaxDogface.
        GameObject go = GameObject.Instantiate(actorsCtrl.actorPrefab);
        go.transform.SetParent(this.gameObject.transform);
        enemyBoss = go.GetComponent<GunActorCtrl>();

        enemyDogfaces = new GunActorCtrl[2];
        for (int i = 0; i < 2; i++)
        {
            go = GameObject.Instantiate(actorsCtrl.actorPrefab);
            go.transform.SetParent(this.gameObject.transform);
            enemyDogfaces[i] = go.GetComponent<GunActorCtrl>();
        }
    }
}
