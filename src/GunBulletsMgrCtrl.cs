/*
 * Holds in the scene the fixed set of bullet objects that the pool draws from.
 */
using UnityEngine;

public class GunBulletsMgrCtrl : MonoBehaviour
{
    public GunBulletCtrl[] bullets;  

}
